// Stub: ClickBanner, ClickUpdateBanner and CloseBanner import this namespace and use nothing from
// it, so it is only declared here.
namespace PulverizeIt
{
	internal class Namespace
	{
	}
}
