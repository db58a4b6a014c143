using ElriLor.Models;
using Xunit;

namespace ElriLor.Tests
{
    public class PageInfoTests
    {
        [Theory]
        [InlineData(7, 20, 2, 12)]   // window of NavPages each side
        [InlineData(18, 20, 10, 20)] // end clamped to the last page, begin moved back
        [InlineData(1, 20, 1, 11)]   // begin clamped to 1
        [InlineData(2, 3, 1, 3)]     // fewer pages than the window
        [InlineData(1, 0, 1, 11)]    // no pages known: no upper clamp
        public void BuildPageGivesTheWindow(int pageIndex, int pages, int begin, int end)
        {
            PageInfo info = new PageInfo(pageIndex, 10, 0, 5);
            info.Pages = pages;
            info.BuildPage();
            Assert.Equal(begin, info.BeginPage);
            Assert.Equal(end, info.EndPage);
            Assert.Equal(end - begin + 1, info.Items.Count);
        }
    }
}
