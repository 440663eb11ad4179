using DevExpress.XtraReports.UI;

namespace ProtocolRpt
{
    // The six subreports of the "Fenvetra Output" report; Form1 gives each its data source and data member.
    public class XtraReport1 : XtraReport { }

    public class XtraReport2 : XtraReport { }

    public class XtraReport3 : XtraReport { }

    public class XtraReport4 : XtraReport { }

    public class XtraReport5 : XtraReport { }

    public class XtraReport6 : XtraReport { }
}
