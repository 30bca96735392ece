// Stand-in for the cell-test parameter classes of CATL.MES.CellTest (customer MES data library): the results of one process step that the line posts to the MES.
namespace CATL.MES.CellTest
{
    /// <summary>
    /// Results of the formation (IC) step of one cell.
    /// </summary>
    public class CellICTestParams
    {
        public int CellNo { get; set; }

        public int STEP { get; set; }

        public double STEP_TIME { get; set; }

        public double IC_TIME { get; set; }

        public double ICC0 { get; set; }

        public double ICC10 { get; set; }

        public double ICFV { get; set; }

        public double ICLCC { get; set; }

        public double ICLV { get; set; }

        public double S2VOL { get; set; }

        public double S3FLC { get; set; }

        public double S4VOL { get; set; }

        public double TCCCV { get; set; }

        public double CCCCV { get; set; }

        public double FIRST_TEMP { get; set; }

        public double MAX_TEMP { get; set; }

        public double FOURTHTEMP { get; set; }
    }

    /// <summary>
    /// Results of the AG capacity step of one cell.
    /// </summary>
    public class CellAGTestParams
    {
        public int CellNo { get; set; }

        public int STEP { get; set; }

        public double AGC0 { get; set; }

        public double AGC1 { get; set; }

        public double AGC2 { get; set; }

        public double AGC3 { get; set; }

        public double AGC4 { get; set; }

        public double AGD0 { get; set; }

        public double AGD1 { get; set; }

        public double AGD2 { get; set; }

        public double AGD3 { get; set; }

        public double AGFV { get; set; }

        public double AGLC { get; set; }

        public double AGLV { get; set; }

        public double CAPAC { get; set; }

        public double MV { get; set; }

        public double TEMP { get; set; }
    }

    /// <summary>
    /// Results of the BG capacity step of one cell.
    /// </summary>
    public class CellBGTestParams
    {
        public int CellNo { get; set; }

        public int STEP { get; set; }

        public double BGC0 { get; set; }

        public double BGC1 { get; set; }

        public double BGC2 { get; set; }

        public double BGC3 { get; set; }

        public double BGC4 { get; set; }

        public double BGD0 { get; set; }

        public double BGD1 { get; set; }

        public double BGD2 { get; set; }

        public double BGD3 { get; set; }

        public double BGFV { get; set; }

        public double BGLC { get; set; }

        public double CAPAC { get; set; }

        public double MV { get; set; }

        public double TEMP { get; set; }
    }

    /// <summary>
    /// Results of the DG (capacity/SOC) step of one cell.
    /// </summary>
    public class CellDGTestParams
    {
        public int CellNo { get; set; }

        public int STEP { get; set; }

        public double DGC0 { get; set; }

        public double DGC1 { get; set; }

        public double DGC2 { get; set; }

        public double DGC3 { get; set; }

        public double DGC4 { get; set; }

        public double DGD0 { get; set; }

        public double DGD1 { get; set; }

        public double DGD2 { get; set; }

        public double DGD3 { get; set; }

        public double DGFV { get; set; }

        public double DGLC { get; set; }

        public double DGLV { get; set; }

        public double D4VOL { get; set; }

        public double CAPAC { get; set; }

        public double TEMP { get; set; }
    }
}
