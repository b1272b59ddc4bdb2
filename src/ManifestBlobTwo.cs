// Stand-in for the program's hidden string table, which is not in the sources and is not restored:
// each string shows as its id.
namespace NetToolkit
{
	internal static class ManifestBlobTwo
	{
		public static string GetString(int id)
		{
			return id.ToString();
		}
	}
}
