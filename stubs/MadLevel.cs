// Stand-in for the Mad Level Manager package.
namespace MadLevelManager {
	public static class MadLevel { public static string arguments; }
}
