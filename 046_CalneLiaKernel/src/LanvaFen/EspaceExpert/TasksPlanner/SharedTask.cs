namespace LanvaFen.EspaceExpert.TasksPlanner
{
    /// <summary>
    /// A job the planner offers: its tag (the command it runs), the application, the licence
    /// option it needs, its category, name and comment.
    /// </summary>
    public class SharedTask
    {
        public string Tag { get; set; }

        public string Application { get; set; }

        public string Key { get; set; }

        public string Category { get; set; }

        public string Name { get; set; }

        public string Comment { get; set; }
    }
}
