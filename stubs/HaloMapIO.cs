// Stand-in for GarleTra.HEKPlus.HaloMapIO, the HEK+ editor's map reader, which the editor
// (the host program that loads the plugins) hands in. The library uses Map and Map.Tag only as types.
namespace GarleTra.HEKPlus.HaloMapIO
{
	public class Map
	{
		public class Tag {}
	}
}
