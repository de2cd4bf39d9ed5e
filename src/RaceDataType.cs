using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace CEGVWapp
{
    /// <summary>
    /// One recorded race as Data.xml keeps it.
    /// </summary>
    public class RaceType
    {
        public string Name = "";
        public string Memo = "";
        // DateTime binary value of the start, 0 while the race has no start time.
        public Int64 StartTime;
        // Split times in milliseconds from the start.
        public List<Int64> Result = new List<Int64>();
    }

    /// <summary>
    /// The race list that Form1 saves to Data.xml, and the clock of the race being recorded. An
    /// index outside the list reads as no race: 0, or an empty string.
    /// </summary>
    public class RaceDataType
    {
        public List<RaceType> Race = new List<RaceType>();

        // The race clock is not saved.
        private Stopwatch Watch = new Stopwatch();

        /// <summary>
        /// Appends a race named by its number, "01" to "99", and returns its index, or -1 when 99
        /// races are held.
        /// </summary>
        public int AddRace()
        {
            if (Race.Count >= 99)
            {
                return -1;
            }

            RaceType NewRace = new RaceType();
            NewRace.Name = (Race.Count + 1).ToString("00");
            Race.Add(NewRace);
            return Race.Count - 1;
        }

        public int GetRaceCount()
        {
            return Race.Count;
        }

        private RaceType GetRace(int i)
        {
            if (i >= 0 && i < Race.Count)
            {
                return Race[i];
            }
            return null;
        }

        public string GetRaceName(int i)
        {
            RaceType r = GetRace(i);
            return r != null ? r.Name : "";
        }

        public void getRaceMemo(int i, ref string sMemo)
        {
            RaceType r = GetRace(i);
            sMemo = r != null ? r.Memo : "";
        }

        public void setRaceMemo(int i, string sMemo)
        {
            RaceType r = GetRace(i);
            if (r != null)
            {
                r.Memo = sMemo;
            }
        }

        /// <summary>
        /// Reading the XML turns the text box's CRLF into LF, so each bare LF becomes CRLF again.
        /// </summary>
        public void LfConvCrLf_RaceMemo()
        {
            foreach (RaceType r in Race)
            {
                r.Memo = r.Memo.Replace("\r\n", "\n").Replace("\n", "\r\n");
            }
        }

        /// <summary>
        /// Gives the newest race its start time and starts the clock.
        /// </summary>
        public void StartRace()
        {
            Race[Race.Count - 1].StartTime = DateTime.Now.ToBinary();
            Watch.Restart();
        }

        /// <summary>
        /// Milliseconds since StartRace.
        /// </summary>
        public Int64 GetWatchTime()
        {
            return Watch.ElapsedMilliseconds;
        }

        /// <summary>
        /// Appends the clock's time to the newest race's results and returns it.
        /// </summary>
        public Int64 SetResult()
        {
            Int64 iTime = GetWatchTime();
            Race[Race.Count - 1].Result.Add(iTime);
            return iTime;
        }

        public Int64 GetRaceStartTime(int i)
        {
            RaceType r = GetRace(i);
            return r != null ? r.StartTime : 0;
        }

        public int GetResultCount(int i)
        {
            RaceType r = GetRace(i);
            return r != null ? r.Result.Count : 0;
        }

        public Int64 GetResultTime(int i, int j)
        {
            RaceType r = GetRace(i);
            if (r != null && j >= 0 && j < r.Result.Count)
            {
                return r.Result[j];
            }
            return 0;
        }
    }
}
