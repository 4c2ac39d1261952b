using System.Drawing.Printing;

namespace DirectPlanning
{
    /// <summary>Impression d'une liste paramétrable : saut de page sur un champ, totaux, orientation, papier et marges.</summary>
    public class claXMLListeParamImpression
    {
        public string BreakFieldName { get; set; } = "";
        public bool PageBreak { get; set; }
        public bool BreakSumPrinted { get; set; }
        public bool ReportSumPrinted { get; set; }
        public bool Landscape { get; set; }
        public PaperSize Papersize { get; set; }
        public Margins Margins { get; set; }
    }
}
