/*
 * Checks RaceDataType's limits: it holds at most 99 races, converts lone LF in race memos to CRLF,
 * and treats any index outside its list as an empty race whose reads return an empty string or
 * zero.
 */
using Xunit;

namespace CEGVWapp.Tests
{
    public class RaceDataTypeTests
    {
        [Fact]
        public void HoldsAtMost99Races()
        {
            RaceDataType data = new RaceDataType();
            for (int i = 0; i < 99; i++)
            {
                Assert.Equal(i, data.AddRace());
            }
            // The hundredth AddRace returns -1 and the count stays at 99; index 98 is named "99",
            // so names count from one.
            Assert.Equal(-1, data.AddRace());
            Assert.Equal(99, data.GetRaceCount());
            Assert.Equal("99", data.GetRaceName(98));
        }

        [Fact]
        public void MemoLfBecomesCrLfAndCrLfStays()
        {
            RaceDataType data = new RaceDataType();
            data.AddRace();
            data.setRaceMemo(0, "a\nb\r\nc");
            data.LfConvCrLf_RaceMemo();
            string memo = "";
            data.getRaceMemo(0, ref memo);
            Assert.Equal("a\r\nb\r\nc", memo);
        }

        [Fact]
        public void IndexOutsideTheListReadsAsNoRace()
        {
            RaceDataType data = new RaceDataType();
            data.AddRace();
            data.StartRace();
            data.SetResult();
            // Starting as "x" shows that an out-of-range read clears the memo rather than leaving
            // it unchanged.
            string memo = "x";
            data.getRaceMemo(1, ref memo);
            data.setRaceMemo(-1, "ignored");

            Assert.Equal("", memo);
            Assert.Equal("", data.GetRaceName(-1));
            Assert.Equal(0, data.GetRaceStartTime(-1));
            Assert.Equal(0, data.GetResultCount(1));
            Assert.Equal(0, data.GetResultTime(0, 1));
            // The calls above gave race 0 a start time and one result, while index 1 still reads
            // as zero.
            Assert.NotEqual(0, data.GetRaceStartTime(0));
            Assert.Equal(1, data.GetResultCount(0));
        }
    }
}
