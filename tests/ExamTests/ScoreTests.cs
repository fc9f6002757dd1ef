/*
 * Tests ScoreManager and AnswerManager against the test database. One helper stores a score and
 * reads it back, and another attaches an answer to it. The tests walk a score from adding through
 * lookup, mark update and deletion with its answers, check null on lookups with no match, and
 * check that answers are listed by both login id and paper.
 */
using System.Data;
using System.Linq;
using ExamBLL.Auto_Generated_Code;
using ExamModel.Auto_Generated_Code;
using Xunit;

namespace ExamTests
{
    public class ScoreTests
    {
        /// <summary>
        /// Builds a 30-point score and requires AddScore to report 1. The Score built here has no
        /// ScoreID, so the copy read back by login id and paper name is returned; callers use its
        /// ScoreID.
        /// </summary>
        private static Score AddScore(User student, Paper paper)
        {
            Score score = new Score();
            score.UID = student;
            score.PaperID = paper;
            score.FrontScore = 30;
            score.TotleScore = 30;
            score.RightRate = "60%";
            score.ExamTime = "2026-12-14 09:00";
            Assert.Equal(1, ScoreManager.AddScore(score));
            return ScoreManager.GetScoreByUidPapername(student.UID, paper.PaperName);
        }

        private static void AddAnswer(Score score, string question)
        {
            Answer answer = new Answer();
            answer.UID = score.UID;
            answer.PaperID = score.PaperID;
            answer.ScoreID = score;
            answer.Question = question;
            answer.ANswer = "my answer";
            answer.Mark = 4;
            AnswerManager.AddAnswer(answer);
        }

        [Fact]
        public void Scores_are_added_listed_found_graded_and_deleted_with_their_answers()
        {
            User student = Database.NewUser(2, "pw");
            Paper paper = Database.NewPaper(Database.NewCourse(), true);
            Score score = AddScore(student, paper);

            // Unlocked is asserted after each lookup, so the call that leaves its condition unmet
            // is the one that fails.
            Assert.True(Database.Unlocked());
            Score stored = ScoreManager.GetScoreById(score.ScoreID);
            Assert.True(Database.Unlocked());
            // AddScore never set BackScore, so it must read back as 0 while the other fields
            // round-trip.
            Assert.Equal(new object[] { student.ID, paper.PaperId, 30, 0, 30, "60%", "2026-12-14 09:00" },
                new object[] { stored.UID.ID, stored.PaperID.PaperId, stored.FrontScore, stored.BackScore, stored.TotleScore, stored.RightRate, stored.ExamTime });
            Assert.Equal(score.ScoreID, ScoreManager.GetScoreByuid(student.UID).ScoreID);
            Assert.True(Database.Unlocked());
            Assert.Single(ScoreManager.GetAllScore(), s => s.ScoreID == score.ScoreID && s.UID.ID == student.ID);
            Assert.Single(ScoreManager.QueryScore().Tables[0].Rows.Cast<DataRow>(), r => (int)r["ScoreID"] == score.ScoreID);

            // The caller supplies the new total itself: 30 front plus 25 back gives 55. UpdateMark
            // must store both and keep FrontScore at 30.
            score.BackScore = 25;
            score.TotleScore = 55;
            Assert.True(ScoreManager.UpdateMark(score));
            stored = ScoreManager.GetScoreById(score.ScoreID);
            Assert.Equal(new[] { 30, 25, 55 }, new[] { stored.FrontScore, stored.BackScore, stored.TotleScore });

            // An answer is attached before the delete, so DelScoreById is shown to remove the
            // score's answers as well.
            AddAnswer(score, "q1");
            ScoreManager.DelScoreById(score.ScoreID);
            Assert.Null(ScoreManager.GetScoreById(score.ScoreID));
            Assert.Empty(AnswerManager.GetAnswerByuidPaperid(student.UID, paper.PaperId).Tables[0].Rows);
        }

        [Fact]
        public void Score_lookups_without_a_match_give_null_even_for_an_unknown_paper_name()
        {
            User student = Database.NewUser(2, "pw");
            Paper paper = Database.NewPaper(Database.NewCourse(), true);
            // -1 is never a stored key, and the fresh student has no score, so every lookup must
            // give null.
            Assert.Null(ScoreManager.GetScoreById(-1));
            Assert.Null(ScoreManager.GetScoreByuid(student.UID));
            Assert.Null(ScoreManager.GetScoreByUidPapername(student.UID, paper.PaperName));
            Assert.Null(ScoreManager.GetScoreByUidPapername(student.UID, Database.Unique("none")));
        }

        [Fact]
        public void Answers_are_listed_by_login_id_and_paper_even_with_a_quote_in_the_login_id()
        {
            User student = Database.NewUser(2, "pw");
            // The login id gets an apostrophe and is saved before any score exists, so every later
            // call carries the quote into its query.
            student.UID = Database.Unique("o'brien");
            UserManager.UpdateUser(student);
            Course course = Database.NewCourse();
            Paper paper = Database.NewPaper(course, true);
            Score score = AddScore(student, paper);
            AddAnswer(score, "q1");
            // A second answer on another paper by the same student must be filtered out by paper
            // id.
            AddAnswer(AddScore(student, Database.NewPaper(course, true)), "on another paper");

            DataRow row = Assert.Single(AnswerManager.GetAnswerByuidPaperid(student.UID, paper.PaperId).Tables[0].Rows.Cast<DataRow>());
            // The Answer column is compared with the model's ANswer property, and ScoreID must be
            // the key of the attached score.
            Assert.Equal(new object[] { student.UID, paper.PaperId, score.ScoreID, "q1", "my answer", 4 },
                new object[] { row["UID"], row["PaperID"], row["ScoreID"], row["Question"], row["Answer"], row["Mark"] });
        }
    }
}
