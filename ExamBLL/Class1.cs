/*
 * Declares an empty public class with no members.
 */
namespace ExamBLL
{
    public class Class1
    {
    }
}
