namespace TSEngineWrapper
{
  /// <summary>
  /// Holder for figures on positions that are still open. The values are stored as given, without
  /// validation.
  /// </summary>
  public class UnrealizedTradeSummary
  {
    /// <summary>
    /// Gets and sets on open net profit
    /// </summary>
    public double NetProfit
    {
      set
      {
        m_NetProfit = value;
      }
      get
      {
        return m_NetProfit;
      }
    }

    /// <summary>
    /// Gets and sets on open MTM
    /// </summary>
    public double Equity
    {
      set
      {
        m_Equity = value;
      }
      get
      {
        return m_Equity;
      }
    }

    /// <summary>
    /// Gets and sets the count
    /// </summary>
    public int Count
    {
      // Count is stored independently of the profit and equity values.
      get
      {
        return m_Count;
      }
      set
      {
        m_Count = value;
      }
    }

    private double m_NetProfit;
    private double m_Equity;
    private int m_Count;
  }
}
