namespace ProcID.ViewModels
{
    /// <summary>
    /// The information texts and row heights that GUISpoofChecker compares for the INFO_* and
    /// SP_* keys.
    /// </summary>
    public class InformationViewModel : ViewModelBase
    {
        public string OCTextContent { get; set; }
        public double OCTextHeight { get; set; }
        public double FreqInfo_SampleProductHeight { get; set; }
        public double FreqInfo_ExpRptHeight { get; set; }
        public double FreqInfo_OC_CPUHeight { get; set; }
        public double FreqInfo_PMHeight { get; set; }
        public double FreqInfo_ManufacturerHeight { get; set; }
        public double FreqInfo_SmallVariationHeight { get; set; }
        public double FreqInfo_TurboHeight { get; set; }
        public double FreqInfo_HTHeight { get; set; }
        public double ToolsInfo_XTUHeight { get; set; }
    }
}
