// Stand-in for the maker's DVDVideoSoft.AppFxApi library: the names of the program's settings.
namespace DVDVideoSoft.AppFxApi
{
	public static class Defs
	{
		public enum PN
		{
			ShowPrerequisiteForm
		}
	}
}
