/*
 * Declares Class1, a public class with no members.
 */
namespace ExamDAL
{
    public class Class1
    {
    }
}
