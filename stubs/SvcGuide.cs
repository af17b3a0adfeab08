// Stand-in for the vendor's request proxy, which can't be had here: only the two handler types
// that Datafeed.TallaLioV2's RequestSession holds; nothing in the project invokes them.
namespace SvcGuide
{
    public class RequestProxy
    {
        public delegate void ResponseEvent();

        public delegate void ErrorEvent();
    }
}
