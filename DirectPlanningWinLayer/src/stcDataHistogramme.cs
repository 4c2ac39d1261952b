/*
 * Holds one histogram bucket as a load value, an available value and a label, each a plain get/set
 * property over its own private field.
 */
using DirectPlanning.AppLayer;

namespace DirectPlanning.WinLayer
{
    public struct stcDataHistogramme
    {
        private decimal _decCharge;
        private decimal _decDispo;
        private string _strLabel;
        public decimal Charge
        {
            get { return _decCharge; }
            set { _decCharge = value; }
        }
        public decimal ChargeDispo
        {
            get { return _decDispo; }
            set { _decDispo = value; }
        }
        public string Label
        {
            get { return _strLabel; }
            set { _strLabel = value; }
        }
    }
}
