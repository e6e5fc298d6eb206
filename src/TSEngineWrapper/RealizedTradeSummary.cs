namespace TSEngineWrapper
{
  /// <summary>
  /// Plain holder for closed-trade results. No invariant is enforced, for example that TotalTrades
  /// equals winners plus losers.
  /// </summary>
  public class RealizedTradeSummary
  {
    /// <summary>
    /// Gets and sets the net profit
    /// </summary>
    public double NetProfit
    {
      get
      {
        return m_NetProfit;
      }
      set
      {
        m_NetProfit = value;
      }
    }

    /// <summary>
    /// Gets and sets the gross profit
    /// </summary>
    public double GrossProfit
    {
      get
      {
        return m_GrossProfit;
      }
      set
      {
        m_GrossProfit = value;
      }
    }

    /// <summary>
    /// Gets and sets the gross loss
    /// </summary>
    public double GrossLoss
    {
      // The sign convention for a loss is whatever the setter is given. Nothing here negates or
      // checks it.
      get
      {
        return m_GrossLoss;
      }
      set
      {
        m_GrossLoss = value;
      }
    }

    /// <summary>
    /// Gets and sets the total number of trades
    /// </summary>
    public int TotalTrades
    {
      get
      {
        return m_TotalTrades;
      }
      set
      {
        m_TotalTrades = value;
      }
    }

    /// <summary>
    /// Gets and sets the total number of winning trades
    /// </summary>
    public int NumWinTrades
    {
      get
      {
        return m_NumWinTrades;
      }
      set
      {
        m_NumWinTrades = value;
      }
    }

    /// <summary>
    /// Gets and sets the total number of losing trades
    /// </summary>
    public int NumLosTrades
    {
      get{
        return m_NumLosTrades;
      }
      set{
        m_NumLosTrades = value;
      }
    }

    private double	m_NetProfit;
    private double	m_GrossProfit;
    private double	m_GrossLoss;
    private int	  m_TotalTrades;
    private int		m_NumWinTrades;
    private int		m_NumLosTrades;
  }
}
