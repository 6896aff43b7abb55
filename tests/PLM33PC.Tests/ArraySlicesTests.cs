using Xunit;

namespace PLM33PC.Tests
{
    public class ArraySlicesTests
    {
        private static readonly int[] Source = { 1, 2, 3, 4, 5 };

        [Fact]
        public void Slices_TakeTheAskedPart()
        {
            Assert.Equal(new[] { 2, 3 }, Source.SliceEnd(1, 3));
            Assert.Equal(new[] { 2, 3 }, Source.Slice(1, 2));
            Assert.Equal(new[] { 4, 5 }, Source.Slice(3));
        }

        [Fact]
        public void SliceEnd_NegativeEndCountsFromTheEnd()
        {
            Assert.Equal(new[] { 2, 3, 4 }, Source.SliceEnd(1, -1));
        }

        [Fact]
        public void Slice_NegativeLengthGivesEmpty()
        {
            Assert.Empty(Source.Slice(1, -1));
        }
    }
}
