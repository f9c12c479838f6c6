namespace BackEnd.Social
{
    /// <summary>
    /// A mail to send: title, optional content, and the table row and column of the attached item.
    /// </summary>
    public class PostItem
    {
        public string Title { get; set; }
        public string Content { get; set; }
        public string TableName { get; set; }
        public string RowInDate { get; set; }
        public string Column { get; set; }
    }
}
