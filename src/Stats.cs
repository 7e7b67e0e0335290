// The Stats namespace that InterfaceTutorial and LanguagesFontRU import; nothing they use lives in it.
namespace Stats
{
	internal static class StatsNamespace
	{
	}
}
