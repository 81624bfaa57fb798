/*
 * Holds plain data for one numbered selection: its odds, its primary and secondary flags, and its
 * stake and profit figures under dutch and hedged staking.
 */
namespace TeldaZa
{
    public class BettingSelection
    {
        public int SelectionNumber { get; set; }
        
        public double Odds { get; set; }
        
        public bool IsPrimary { get; set; }
        
        public bool IsSecondary { get; set; }
        
        public double DutchStake { get; set; }
        public double HedgedStake { get; set; }
        public double DutchProfit { get; set; }
        public double HedgedProfit { get; set; }
    }
}
