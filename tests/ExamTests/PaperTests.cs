/*
 * Tests question drawing, paper storage, filtering by state, and paper items. Each test makes its
 * own course, so exact counts such as three questions per kind hold even though all tests share
 * one database. AssertDraws runs the same checks over each of the five draw methods, through a
 * lambda that turns each result into an id and a course id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ExamBLL.Auto_Generated_Code;
using ExamModel.Auto_Generated_Code;
using Xunit;

namespace ExamTests
{
    public class PaperTests
    {
        // draw(number, course id) gives each drawn question as { its id, its course id }.
        private static void AssertDraws(Course course, Func<string, string, IEnumerable<int[]>> draw)
        {
            // Asking for 2 of the 3 held questions must give two different ids, all from this
            // course.
            int[][] two = draw("2", course.CID.ToString()).ToArray();
            Assert.Equal(2, two.Select(q => q[0]).Distinct().Count());
            Assert.All(two, q => Assert.Equal(course.CID, q[1]));
            // Asking for 5 when only 3 are held must give the 3 distinct questions, not more.
            int[][] all = draw("5", course.CID.ToString()).ToArray();
            Assert.Equal(3, all.Select(q => q[0]).Distinct().Count());
            Assert.All(all, q => Assert.Equal(course.CID, q[1]));
            // A newly made course holds no questions, so the draw is empty.
            Assert.Empty(draw("2", Database.NewCourse().CID.ToString()));
        }

        [Fact]
        public void Drawing_takes_no_more_than_asked_or_held_without_repeats_and_only_from_the_course()
        {
            Course course = Database.NewCourse();
            for (int i = 0; i < 3; i++)
            {
                Database.AddOneOfEach(course, "q" + i);
            }
            // A second course holds questions of every kind, so a draw that ignored the course id
            // would pick them up.
            Database.AddOneOfEach(Database.NewCourse(), "other");

            // Each lambda adapts one bank's draw result to the { id, course id } pairs that
            // AssertDraws compares.
            AssertDraws(course, (n, c) => MakePaperManager.GetSingleProblesByRang(n, c).Select(q => new[] { q.SsingleProblemID, q.SCourse.CID }));
            AssertDraws(course, (n, c) => MakePaperManager.GetMultiProblemByRange(n, c).Select(q => new[] { q.MultiProblemID, q.MCourse.CID }));
            AssertDraws(course, (n, c) => MakePaperManager.GetJudgeProblemByRange(n, c).Select(q => new[] { q.JudgeProblemID, q.JCourse.CID }));
            AssertDraws(course, (n, c) => MakePaperManager.GetFillBlankProblemByRange(n, c).Select(q => new[] { q.FillBlankProblemID, q.FCourse.CID }));
            AssertDraws(course, (n, c) => MakePaperManager.GetJiandaByRange(n, c).Select(q => new[] { q.JiandaID, q.JCourse.CID }));
        }

        [Fact]
        public void Papers_are_added_found_listed_modified_and_deleted_with_their_items()
        {
            Course course = Database.NewCourse();
            Paper paper = new Paper();
            paper.CourseId = course;
            paper.PaperName = Database.Unique("paper");
            paper.LimitTime = 90;
            // insertPaper returns a count of 1, and the unset PaperState is stored as false, as
            // the next check shows.
            Assert.Equal(1, PaperManager.insertPaper(paper));

            int id = PaperManager.GetPaperByName(paper.PaperName).PaperId;
            Paper stored = PaperManager.GetPaperById(id);
            Assert.Equal(new object[] { paper.PaperName, course.CID, 90, false },
                new object[] { stored.PaperName, stored.CourseId.CID, stored.LimitTime, stored.PaperState });
            Assert.Single(PaperManager.GetAllPaper(), p => p.PaperId == id && p.PaperName == paper.PaperName);
            Assert.Single(PaperManager.GetAllPaperName().Rows.Cast<DataRow>(), r => (int)r["PaperID"] == id);

            Course other = Database.NewCourse();
            string newName = Database.Unique("renamed");
            // ModifyPaper takes the id, new course id, name, time limit and state as separate
            // arguments and changes all of them.
            PaperManager.ModifyPaper(id, other.CID, newName, 120, true);
            stored = PaperManager.GetPaperById(id);
            Assert.Equal(new object[] { newName, other.CID, 120, true },
                new object[] { stored.PaperName, stored.CourseId.CID, stored.LimitTime, stored.PaperState });

            PaperDetail item = new PaperDetail();
            item.PaperID = stored;
            item.Type = "简答题";
            item.TitleID = 1;
            item.Mark = 10;
            // The item is added before the paper is deleted, so the last check shows that deleting
            // the paper removes its items too.
            PaperDetailManager.insertPaperDetail(item);
            PaperManager.DeletePaper(id);
            Assert.Null(PaperManager.GetPaperById(id));
            Assert.Null(PaperManager.GetPaperByName(newName));
            // After deletion, GetPaperDetailById gives an item whose Mark is 0 rather than null.
            Assert.Equal(0, PaperDetailManager.GetPaperDetailById(id, "简答题").Mark);
        }

        [Fact]
        public void GetUsePaper_lists_only_papers_in_the_asked_state()
        {
            Course course = Database.NewCourse();
            int inUse = Database.NewPaper(course, true).PaperId;
            int notInUse = Database.NewPaper(course, false).PaperId;

            // GetUsePaper lists only papers whose state matches its argument, so each new paper
            // appears in exactly one of the two lists.
            int[] used = PaperManager.GetUsePaper(true).Tables[0].Rows.Cast<DataRow>().Select(r => (int)r["PaperID"]).ToArray();
            int[] unused = PaperManager.GetUsePaper(false).Tables[0].Rows.Cast<DataRow>().Select(r => (int)r["PaperID"]).ToArray();
            Assert.Contains(inUse, used);
            Assert.DoesNotContain(notInUse, used);
            Assert.Contains(notInUse, unused);
            Assert.DoesNotContain(inUse, unused);
        }

        [Fact]
        public void Paper_items_are_listed_with_their_question_under_each_type_label_and_give_their_mark()
        {
            Course course = Database.NewCourse();
            Database.AddOneOfEach(course, "item ");
            Paper paper = Database.NewPaper(course, true);
            // Each new course holds one question of each kind, so row 0 of every listing is that
            // question.
            int[] ids =
            {
                (int)SingleProblemManager.GetSingproByCoursename(course).Tables[0].Rows[0]["SingleProblemID"],
                (int)MultiProblemManager.GetMultiproByCoursename(course).Tables[0].Rows[0]["MultiProblemID"],
                (int)JudgeProblemManager.GetJudgeByCoursename(course).Tables[0].Rows[0]["JudgeProblemID"],
                (int)FillBlankProblemManager.GetFillBlankByCoursename(course).Tables[0].Rows[0]["FillBlankProblemID"],
                (int)JiandaManager.GetJiandaByCoursename(course).Tables[0].Rows[0]["JiandaID"],
            };
            for (int i = 0; i < ids.Length; i++)
            {
                PaperDetail item = new PaperDetail();
                item.PaperID = paper;
                item.Type = Database.TypeLabels[i];
                item.TitleID = ids[i];
                // The marks 1 to 5 differ, so each label's row can be matched to its item; for
                // example, 判断题 at index 2 gets mark 3.
                item.Mark = i + 1;
                Assert.Equal(1, PaperDetailManager.insertPaperDetail(item));
            }

            for (int i = 0; i < ids.Length; i++)
            {
                string label = Database.TypeLabels[i];
                // Column 0 holds the question's title, which AddOneOfEach built as "item " plus
                // the label.
                DataRow row = Assert.Single(PaperDetailManager.GetAllPaperDetailByPaperId(paper.PaperId, label).Tables[0].Rows.Cast<DataRow>());
                Assert.Equal(new object[] { "item " + label, i + 1 }, new object[] { row[0], row["Mark"] });
                Assert.Equal(i + 1, PaperDetailManager.GetPaperDetailById(paper.PaperId, label).Mark);
            }
            // A label that is not among the five kinds makes the listing throw.
            Assert.ThrowsAny<Exception>(() => PaperDetailManager.GetAllPaperDetailByPaperId(paper.PaperId, "论述题"));
        }
    }
}
