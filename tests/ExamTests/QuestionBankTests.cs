/*
 * Checks the same lifecycle in each of the five question banks. Each test uses a new course, so
 * listing by course returns exactly one row. The test reads the id from that row, compares every
 * stored field with the added values, changes two fields with one set to null, checks them on a
 * re-read, and then deletes the question. After deletion, both the lookup by id and the course
 * listing must come back empty.
 */
using System.Data;
using System.Linq;
using ExamBLL.Auto_Generated_Code;
using ExamModel.Auto_Generated_Code;
using Xunit;

namespace ExamTests
{
    // Each bank: add, list by course, get by id, update (a null text is saved as empty), delete.
    public class QuestionBankTests
    {
        /// <summary>
        /// Assert.Single fails unless the course lists exactly one row; the id column is then cast
        /// to int.
        /// </summary>
        private static int OnlyId(DataSet byCourse, string column)
        {
            return (int)Assert.Single(byCourse.Tables[0].Rows.Cast<DataRow>())[column];
        }

        [Fact]
        public void Single_choice_questions_are_added_listed_found_updated_and_deleted()
        {
            Course course = Database.NewCourse();
            SingleProblem problem = new SingleProblem();
            problem.SCourse = course;
            problem.STitle = "2+2?";
            problem.SanswerA = "3";
            problem.SanswerB = "4";
            problem.SanswerC = "5";
            problem.SanswerD = "6";
            problem.Sanswer = "B";
            // Add returns true when the question is stored.
            Assert.True(SingleProblemManager.AddSingleProblem(problem));

            int id = OnlyId(SingleProblemManager.GetSingproByCoursename(course), "SingleProblemID");
            SingleProblem stored = SingleProblemManager.GetSingleproblemById(id);
            // Comparing two object arrays checks them element by element, so one assertion covers
            // every field and a failure shows all of them.
            Assert.Equal(new object[] { id, course.CID, "2+2?", "3", "4", "5", "6", "B" },
                new object[] { stored.SsingleProblemID, stored.SCourse.CID, stored.STitle, stored.SanswerA, stored.SanswerB, stored.SanswerC, stored.SanswerD, stored.Sanswer });

            stored.STitle = "3+3?";
            // Setting an option to null checks how updates treat null text; the re-read must give
            // "".
            stored.SanswerD = null;
            Assert.True(SingleProblemManager.UpdateSingleProblem(stored));
            stored = SingleProblemManager.GetSingleproblemById(id);
            Assert.Equal(new object[] { "3+3?", "" }, new object[] { stored.STitle, stored.SanswerD });

            // Delete returns true, and afterwards the lookup by id gives null instead of throwing.
            Assert.True(SingleProblemManager.DeleteSingleById(id));
            Assert.Null(SingleProblemManager.GetSingleproblemById(id));
            Assert.Empty(SingleProblemManager.GetSingproByCoursename(course).Tables[0].Rows);
        }

        [Fact]
        public void Multiple_choice_questions_are_added_listed_found_updated_and_deleted()
        {
            Course course = Database.NewCourse();
            MultiProblem problem = new MultiProblem();
            problem.MCourse = course;
            problem.MTitle = "Even numbers?";
            problem.ManswerA = "1";
            problem.ManswerB = "2";
            problem.ManswerC = "3";
            problem.ManswerD = "4";
            // The key "BD" names options B and D, the two even numbers.
            problem.Manswer = "BD";
            Assert.True(MultiProblemManager.AddMultiProblem(problem));

            int id = OnlyId(MultiProblemManager.GetMultiproByCoursename(course), "MultiProblemID");
            MultiProblem stored = MultiProblemManager.GetMultiproblemById(id);
            Assert.Equal(new object[] { id, course.CID, "Even numbers?", "1", "2", "3", "4", "BD" },
                new object[] { stored.MultiProblemID, stored.MCourse.CID, stored.MTitle, stored.ManswerA, stored.ManswerB, stored.ManswerC, stored.ManswerD, stored.Manswer });

            stored.MTitle = "Odd numbers?";
            // Here the key itself is set to null, so a null is checked on the answer field rather
            // than on a title.
            stored.Manswer = null;
            Assert.True(MultiProblemManager.UpdateMultiProblem(stored));
            stored = MultiProblemManager.GetMultiproblemById(id);
            Assert.Equal(new object[] { "Odd numbers?", "" }, new object[] { stored.MTitle, stored.Manswer });

            Assert.True(MultiProblemManager.DeleteMultiById(id));
            Assert.Null(MultiProblemManager.GetMultiproblemById(id));
            Assert.Empty(MultiProblemManager.GetMultiproByCoursename(course).Tables[0].Rows);
        }

        [Fact]
        public void True_false_questions_are_added_listed_found_updated_and_deleted()
        {
            Course course = Database.NewCourse();
            JudgeProblem problem = new JudgeProblem();
            problem.JCourse = course;
            problem.JTitle = "The sun is cold.";
            // JAnswer is never set, so it is stored with bool's default, false, as the next
            // comparison expects.
            Assert.True(JudgeProblemManager.AddJudgeProblem(problem));

            int id = OnlyId(JudgeProblemManager.GetJudgeByCoursename(course), "JudgeProblemID");
            JudgeProblem stored = JudgeProblemManager.GetJudgeproblemById(id);
            Assert.Equal(new object[] { id, course.CID, "The sun is cold.", false },
                new object[] { stored.JudgeProblemID, stored.JCourse.CID, stored.JTitle, stored.JAnswer });

            // The title is set to null here, so the re-read must give "".
            stored.JTitle = null;
            stored.JAnswer = true;
            Assert.True(JudgeProblemManager.UpdateJudgeProblem(stored));
            stored = JudgeProblemManager.GetJudgeproblemById(id);
            // The flip from false to true shows that the boolean answer is also written by the
            // update.
            Assert.Equal(new object[] { "", true }, new object[] { stored.JTitle, stored.JAnswer });

            Assert.True(JudgeProblemManager.DeleteJudgeById(id));
            Assert.Null(JudgeProblemManager.GetJudgeproblemById(id));
            Assert.Empty(JudgeProblemManager.GetJudgeByCoursename(course).Tables[0].Rows);
        }

        [Fact]
        public void Fill_in_the_blank_questions_are_added_listed_found_updated_and_deleted()
        {
            Course course = Database.NewCourse();
            FillBlankProblem problem = new FillBlankProblem();
            problem.FCourse = course;
            problem.FfrontTitle = "Water boils at";
            problem.FBackTitle = "degrees.";
            problem.Fanswer = "100";
            // The question text is split around the blank: the front title comes before the gap
            // and the back title after it.
            Assert.True(FillBlankProblemManager.AddFillBlankProblem(problem));

            int id = OnlyId(FillBlankProblemManager.GetFillBlankByCoursename(course), "FillBlankProblemID");
            FillBlankProblem stored = FillBlankProblemManager.GetFillBlankproblemById(id);
            Assert.Equal(new object[] { id, course.CID, "Water boils at", "degrees.", "100" },
                new object[] { stored.FillBlankProblemID, stored.FCourse.CID, stored.FfrontTitle, stored.FBackTitle, stored.Fanswer });

            stored.FfrontTitle = "Water freezes at";
            // Nulling the back title checks the text after the blank; the re-read must give "".
            stored.FBackTitle = null;
            Assert.True(FillBlankProblemManager.UpdateFillBlankProblem(stored));
            stored = FillBlankProblemManager.GetFillBlankproblemById(id);
            Assert.Equal(new object[] { "Water freezes at", "" }, new object[] { stored.FfrontTitle, stored.FBackTitle });

            // Delete returns true, and afterwards neither the lookup by id nor the course listing
            // finds the question.
            Assert.True(FillBlankProblemManager.DeleteFillBlankById(id));
            Assert.Null(FillBlankProblemManager.GetFillBlankproblemById(id));
            Assert.Empty(FillBlankProblemManager.GetFillBlankByCoursename(course).Tables[0].Rows);
        }

        [Fact]
        public void Short_answer_questions_are_added_listed_found_updated_and_deleted()
        {
            Course course = Database.NewCourse();
            Jianda problem = new Jianda();
            problem.JCourse = course;
            problem.JTitle = "Why is the sky blue?";
            problem.Janswer = "Scattering.";
            // A short-answer question holds only a title and a model answer, with no options.
            Assert.True(JiandaManager.AddJiandaProblem(problem));

            int id = OnlyId(JiandaManager.GetJiandaByCoursename(course), "JiandaID");
            Jianda stored = JiandaManager.GetJiandaproblemById(id);
            Assert.Equal(new object[] { id, course.CID, "Why is the sky blue?", "Scattering." },
                new object[] { stored.JiandaID, stored.JCourse.CID, stored.JTitle, stored.Janswer });

            stored.JTitle = "Why is grass green?";
            // Nulling the model answer checks that a null answer is stored as "" too.
            stored.Janswer = null;
            Assert.True(JiandaManager.UpdateJiandaProblem(stored));
            stored = JiandaManager.GetJiandaproblemById(id);
            Assert.Equal(new object[] { "Why is grass green?", "" }, new object[] { stored.JTitle, stored.Janswer });

            Assert.True(JiandaManager.DeleteJiandaById(id));
            Assert.Null(JiandaManager.GetJiandaproblemById(id));
            // The course listing must be empty after the delete, not just the lookup by id.
            Assert.Empty(JiandaManager.GetJiandaByCoursename(course).Tables[0].Rows);
        }
    }
}
