// Stand-in for the market-data vendor's C# API, which can't be had here: only the types that
// Datafeed.TallaLioV2's RequestSession holds; no line of the project names a member of them.
namespace MdcCSApi
{
    public enum DataType { }

    public enum DockMode { }

    public enum Condition { }
}
