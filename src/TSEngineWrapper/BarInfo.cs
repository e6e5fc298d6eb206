/*
 * Holds one bar's prices and volume as public fields. The five-argument constructor takes open,
 * close, low, high, volume in that order; neither constructor sets TimeStamp, which stays
 * default(DateTime) until assigned.
 */
using System;

namespace TSEngineWrapper {
  public class BarInfo {
    public BarInfo(double theOpenPrice,
                    double theClosePrice,
                    double theLowPrice,
                    double theHighPrice,
                    double theVolume) {
      Open = theOpenPrice;
      Close = theClosePrice;
      Low = theLowPrice;
      High = theHighPrice;
      Volume = theVolume;
    } 

    public BarInfo() { }

    public double Open;
    public double Close;
    public double Low;
    public double High;
    public double Volume;
    public DateTime TimeStamp;
  }
}
