using Scheduler;
using Xunit;

namespace Scheduler.Tests
{
    public class LecturerRoomTests
    {
        // names in list order; "!" marks a node whose next node does not link back to it
        private static string Names(clsLecturerList list)
        {
            string s = "";
            for (clsLecturer l = list.FirstNode(); l != null; l = l.nextNode)
                s = s + l.getLecturerName() + (l.nextNode != null && l.nextNode.prevNode != l ? "!" : "") + ",";
            return s;
        }

        // the timetable loads each section's lecturer through AddNode and uses the node it returns
        [Fact]
        public void LecturerListAddsSortedFindsAndRemoves()
        {
            clsLecturerList list = new clsLecturerList();
            clsLecturer tan = list.AddNode(new clsLecturer("Tan"));
            list.AddNode(new clsLecturer("Lee"));
            list.AddNode(new clsLecturer("Wong"));
            list.AddNode(new clsLecturer("Ng"));
            Assert.Equal("Lee,Ng,Tan,Wong,", Names(list));

            // a known name gives back the stored lecturer and adds nothing
            Assert.Same(tan, list.AddNode(new clsLecturer("Tan")));
            Assert.Equal(4, list.CountNode());
            Assert.Same(tan, list.getLecturer("Tan"));
            Assert.Null(list.getLecturer("tan"));

            list.DeleteNode(list.getLecturer("Lee"));
            list.DeleteNode(tan);
            Assert.Equal("Ng,Wong,", Names(list));
            Assert.Null(list.FirstNode().prevNode);
            Assert.Equal(2, list.CountNode());
        }

        // the room list keeps rooms by code; IsDuplicate ignores case, AddNodeSorted does not
        [Fact]
        public void RoomListKeepsCodeOrderAndRefusesDuplicates()
        {
            clsRoomList rooms = new clsRoomList();
            Assert.True(rooms.AddNodeSorted(new clsRoom(1, "R2", "")));
            Assert.True(rooms.AddNodeSorted(new clsRoom(2, "R3", "")));
            Assert.True(rooms.AddNodeSorted(new clsRoom(3, "R1", "")));
            Assert.False(rooms.AddNodeSorted(new clsRoom(4, "R2", "")));
            Assert.Equal("R1", rooms.GetRoomCode(0));
            Assert.Equal("R3", rooms.GetRoomCode(2));
            Assert.True(rooms.IsDuplicate("r3"));
            Assert.Equal(1, rooms.GetRoomIndex("R2"));
            Assert.Null(rooms.GetRoom(3));

            // sortRoom drops a room whose code is already in
            rooms.AddNode(new clsRoom(5, "R0", ""));
            rooms.AddNode(new clsRoom(6, "R1", ""));
            rooms.sortRoom();
            Assert.Equal(4, rooms.TotalRoom());
            Assert.Equal("R0", rooms.GetRoomCode(0));

            rooms.DeleteNode(rooms.GetRoom("R0"));
            Assert.Equal(-1, rooms.GetRoomIndex("R0"));
        }

        private static void Wish(clsLecturer l, string day, string time, bool include, int priority)
        {
            l.theSpecificDay.Add(day);
            l.theSpecificTime.Add(time);
            l.theTimeInclusion.Add(include);
            l.TimePriority.Add(priority);
        }

        // the scheduler always applies priority 0, then tries the wishes up to 2, then up to 1
        [Fact]
        public void TimeWishesApplyUpToTheGivenPriority()
        {
            clsLecturer l = new clsLecturer("Tan");
            Wish(l, "Monday", "All Slots", false, 0);
            Wish(l, "Tuesday", "08:00 AM - 09:00 AM", true, 2);

            Assert.False(l.InSpecificTimeSlot("Monday", "08:00 AM - 09:00 AM", 0));
            Assert.True(l.InSpecificTimeSlot("Tuesday", "10:00 AM - 11:00 AM", 1));
            Assert.False(l.InSpecificTimeSlot("Tuesday", "10:00 AM - 11:00 AM", 2));
            Assert.True(l.InSpecificTimeSlot("Tuesday", "08:00 AM - 09:00 AM", 2));
        }

        // a room leaving the timetable leaves the lecturers' room wishes in step
        [Fact]
        public void RemovingARoomKeepsTheRoomWishesInStep()
        {
            clsLecturerList list = new clsLecturerList();
            clsLecturer l = list.AddNode(new clsLecturer("Tan"));
            l.theSpecificRoom.Add("R1"); l.theRoomInclusion.Add(true); l.RoomPriority.Add(0);
            l.theSpecificRoom.Add("R2"); l.theRoomInclusion.Add(false); l.RoomPriority.Add(1);
            Assert.False(l.InSpecificRoom("R3", 0));
            Assert.True(l.InSpecificRoom("R1", 0));

            list.removeInSpecificRoom("R1");
            Assert.Single(l.theRoomInclusion);
            Assert.False((bool)l.theRoomInclusion[0]);
            Assert.Equal(1, (int)l.RoomPriority[0]);
            Assert.True(l.InSpecificRoom("R3", 1));
            Assert.False(l.InSpecificRoom("R2", 1));
        }

        // copied preferences are the copier's own; a reset clears them
        [Fact]
        public void ClonedPreferencesAreOwnAndResetClearsThem()
        {
            clsLecturer source = new clsLecturer("Tan");
            Wish(source, "Monday", "All Slots", true, 0);
            source.spreadOption = 2;
            source.spreadSize = 3;
            clsLecturer target = new clsLecturer("Lee");
            target.clonePreference(source);
            source.resetPreferences();

            Assert.Empty(source.theSpecificDay);
            Assert.Equal(1, source.spreadSize);
            Assert.Single(target.theSpecificDay);
            Assert.Equal(3, target.spreadSize);
        }

        // the workload total counts sections merged in one slot once
        [Fact]
        public void WorkloadCountsMergedSectionsOnce()
        {
            clsLecturer l = new clsLecturer("Tan");
            int[] slots = { 4, 4, -1 };
            for (int i = 0; i < slots.Length; i++)
            {
                clsSection s = new clsSection(0);
                s.sectionDuration = 60;
                if (slots[i] != -1)
                    s.theSlot.Add(slots[i]);
                l.AddSectionTaught(s);
            }
            Assert.Equal(180, l.getLecturerWorkload(false));
            Assert.Equal(120, l.getLecturerWorkload(true));
        }

        // a break may not overlap another of its day; "All Days" shares every day
        [Fact]
        public void BreakTimesMayNotOverlap()
        {
            clsGeneralData data = new clsGeneralData();
            Assert.True(data.AddBreakTime("Lunch", 720, 780, "Monday"));
            Assert.True(data.AddBreakTime("Tea", 780, 800, "Monday"));
            Assert.True(data.AddBreakTime("Lunch", 720, 780, "Tuesday"));
            Assert.False(data.AddBreakTime("Prayer", 770, 790, "All Days"));
            Assert.Equal(3, data.theBreakTime.Count);
            Assert.True(data.verifyExist(new clsBreakTime("", 720, 780, "Tuesday")));
        }
    }
}
