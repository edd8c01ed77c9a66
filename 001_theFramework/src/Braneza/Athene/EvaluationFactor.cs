namespace Braneza.Athene
{
    /// <summary>
    /// The calibration factors of the quick histogram evaluation: F0 RBC, F1 HGB, F2 MCV, F8 PLT,
    /// F9 MPV and F13 WBC.
    /// </summary>
    public class EvaluationFactor
    {
        public double F0 { get; set; }
        public double F1 { get; set; }
        public double F2 { get; set; }
        public double F8 { get; set; }
        public double F9 { get; set; }
        public double F13 { get; set; }
    }
}
