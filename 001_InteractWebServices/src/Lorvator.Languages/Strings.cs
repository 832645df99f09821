namespace Lorvator.Languages
{
    public class Strings
    {
        /// <summary>
        /// Named string ids; the value is the id in the string table.
        /// </summary>
        public enum Label
        {
            Login = 135,
        }
    }
}
