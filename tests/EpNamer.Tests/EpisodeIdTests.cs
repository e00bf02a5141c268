/*
 * Checks how an episode number is read from a file name, deriving from EpisodeInfoLeecher with no
 * show, files or form so the extractor can be called directly.
 */
namespace EpNamer.Tests {
	using Xunit;
	
	public class EpisodeIdTests : EpisodeInfoLeecher {
		public EpisodeIdTests() : base("", new string[0], null) {
		}
		
		[Fact]
		public void EpisodeId_IsReadFromTheFileName() {
			Assert.Equal("01x02", ExtractEpisodeIdFromFileName("Show.S01E02.HDTV.avi"));
			Assert.Equal("01x02", ExtractEpisodeIdFromFileName("Show 1x02.mkv"));
			// Three digits split into one season digit and two episode digits.
			Assert.Equal("03x05", ExtractEpisodeIdFromFileName("Lost.305.HDTV.avi"));
			Assert.Equal("03x05", ExtractEpisodeIdFromFileName("Lost.305.avi"));
			Assert.Equal("10x02", ExtractEpisodeIdFromFileName("Show 1002.mkv"));
			Assert.Equal("13x04", ExtractEpisodeIdFromFileName("Show 2 S13E04.mkv"));
			Assert.Equal("", ExtractEpisodeIdFromFileName("notes.txt"));
		}
	}
}
