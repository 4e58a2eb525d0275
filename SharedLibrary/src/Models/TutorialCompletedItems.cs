/*
 * A SQLite row that marks a tutorial as completed; each TutorialId can appear only once.
 */
using SQLite;

namespace SharedLibrary.Models
{
    public class TutorialCompletedItems
    {
        [PrimaryKey]
        [AutoIncrement]
        public int Id { get; set; }

        [Unique]
        public string TutorialId { get; set; }
    }
}
