/*
 * Runs the exam back end once from end to end: it sets up the database when the file named by
 * EXAM_DB is missing, registers and logs in a student, adds a course and one question of each of
 * five kinds, draws them back, builds a paper with one item, records a score and a written answer,
 * then grades the answer and reads the total back. Each stage feeds the next. The course is
 * re-read by name to get its id for the questions and the draws. The paper and the score are
 * re-read the same way, so their ids can link the item, the score and the answer.
 */
using System;
using System.IO;
using ExamBLL.Auto_Generated_Code;
using ExamDAL;
using ExamModel.Auto_Generated_Code;

namespace Example
{
    // Goes once through the back end's jobs, as a caller of ExamBLL would, on the database that
    // EXAM_DB names; a new file gets the tables from ExamOnline.sql first.
    public class Program
    {
        public static void Main()
        {
            // The script runs only when the file is absent, so a second run works on the rows left
            // by the first instead of recreating the tables.
            if (!File.Exists(Environment.GetEnvironmentVariable("EXAM_DB")))
            {
                // The script is read from the program's base directory, not the working directory,
                // so it must sit beside the executable.
                DBHelp.ExecuteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "ExamOnline.sql")));
                Console.WriteLine("created the database from ExamOnline.sql");
            }

            User student = new User();
            student.UID = "s001";
            student.UserName = "Li Lei";
            student.UPassWord = "secret";
            // The department and role are fetched as stored records rather than built by hand; the
            // tests expect role 2 to be named 学生.
            student.UDepartment = DepartmentManager.GetDepartmentById(1);
            student.URole = RoleManager.GetRoleById(2);
            Console.WriteLine("Register: " + UserManager.Register(student));
            User loggedIn;
            // loggedIn is filled through the out parameter and is the user later tied to the score
            // and the answer.
            Console.WriteLine("Login as student: " + UserManager.Login("s001", "secret", 2, out loggedIn) + " (5 = student), " + loggedIn.UserName);

            Course course = new Course();
            course.CName = "Data Structures";
            course.DepartmentID = student.UDepartment;
            Console.WriteLine("AddCourse: " + CourseManager.AddCourse(course));
            // Re-reading by name yields the stored course with its CID, which the questions, the
            // draws and the paper all need.
            course = CourseManager.GetCourseByString("Data Structures");
            // The draw methods take both the course id and the count as strings.
            string courseId = course.CID.ToString();

            SingleProblem single = new SingleProblem();
            single.SCourse = course;
            single.STitle = "Which structure is first in, first out?";
            single.SanswerA = "stack";
            single.SanswerB = "queue";
            single.SanswerC = "tree";
            single.SanswerD = "graph";
            // Sanswer holds the letter of the right option, here B for "queue".
            single.Sanswer = "B";
            Console.WriteLine("AddSingleProblem: " + SingleProblemManager.AddSingleProblem(single));
            MultiProblem multi = new MultiProblem();
            multi.MCourse = course;
            multi.MTitle = "Which structures are linear?";
            multi.ManswerA = "array";
            multi.ManswerB = "list";
            multi.ManswerC = "tree";
            multi.ManswerD = "graph";
            // The multiple-choice key is the letters of every right option written together, here
            // A and B.
            multi.Manswer = "AB";
            Console.WriteLine("AddMultiProblem: " + MultiProblemManager.AddMultiProblem(multi));
            JudgeProblem judge = new JudgeProblem();
            judge.JCourse = course;
            judge.JTitle = "A stack is last in, first out.";
            judge.JAnswer = true;
            Console.WriteLine("AddJudgeProblem: " + JudgeProblemManager.AddJudgeProblem(judge));
            FillBlankProblem fill = new FillBlankProblem();
            fill.FCourse = course;
            fill.FfrontTitle = "A binary tree node has at most";
            fill.FBackTitle = "children.";
            fill.Fanswer = "two";
            Console.WriteLine("AddFillBlankProblem: " + FillBlankProblemManager.AddFillBlankProblem(fill));
            Jianda jianda = new Jianda();
            jianda.JCourse = course;
            jianda.JTitle = "What is a hash table?";
            jianda.Janswer = "An array indexed by the hash of the key.";
            Console.WriteLine("AddJiandaProblem: " + JiandaManager.AddJiandaProblem(jianda));

            // Indexing [0] needs at least one question of each kind in the course; an empty draw
            // would throw here.
            single = MakePaperManager.GetSingleProblesByRang("1", courseId)[0];
            Console.WriteLine("Drawn: " + single.STitle + " / " + MakePaperManager.GetMultiProblemByRange("1", courseId)[0].MTitle
                + " / " + MakePaperManager.GetJudgeProblemByRange("1", courseId)[0].JTitle
                + " / " + MakePaperManager.GetFillBlankProblemByRange("1", courseId)[0].FfrontTitle
                + " / " + MakePaperManager.GetJiandaByRange("1", courseId)[0].JTitle);

            Paper paper = new Paper();
            paper.CourseId = course;
            paper.PaperName = "Data Structures final";
            paper.LimitTime = 90;
            paper.PaperState = true;
            Console.WriteLine("insertPaper: " + PaperManager.insertPaper(paper));
            // The paper is re-read by name to get its PaperId, which the item, the score and the
            // answer refer to.
            paper = PaperManager.GetPaperByName("Data Structures final");
            PaperDetail item = new PaperDetail();
            item.PaperID = paper;
            // The item's type is the single-choice label, and the listing below asks for the same
            // label; TitleID points at the drawn question.
            item.Type = "单选题";
            item.TitleID = single.SsingleProblemID;
            item.Mark = 5;
            Console.WriteLine("insertPaperDetail: " + PaperDetailManager.insertPaperDetail(item));
            Console.WriteLine("Paper items of type 单选题: " + PaperDetailManager.GetAllPaperDetailByPaperId(paper.PaperId, "单选题").Tables[0].Rows.Count);

            Score score = new Score();
            score.UID = loggedIn;
            score.PaperID = paper;
            // FrontScore is the part already marked, so the total starts equal to it until the
            // written answer is graded.
            score.FrontScore = 5;
            score.TotleScore = 5;
            score.RightRate = "100%";
            // The exam time is stored as text to the minute, not as a DateTime.
            score.ExamTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            Console.WriteLine("AddScore: " + ScoreManager.AddScore(score));
            // The score is re-read by user id and paper name so that its ScoreID can link the
            // answer and the later update.
            score = ScoreManager.GetScoreByUidPapername("s001", "Data Structures final");
            Answer answer = new Answer();
            answer.UID = loggedIn;
            answer.PaperID = paper;
            answer.ScoreID = score;
            // The answer stores the question's text, not its id.
            answer.Question = jianda.JTitle;
            answer.ANswer = "A table of buckets found by hashing the key.";
            AnswerManager.AddAnswer(answer);
            Console.WriteLine("Answers on the paper: " + AnswerManager.GetAnswerByuidPaperid("s001", paper.PaperId).Tables[0].Rows.Count);

            // Grading the written answer: with a back score of 8, the total becomes 5 + 8 = 13.
            score.BackScore = 8;
            score.TotleScore = score.FrontScore + score.BackScore;
            Console.WriteLine("UpdateMark: " + ScoreManager.UpdateMark(score));
            // The total is re-read by ScoreID, so it shows 13 only if UpdateMark stored the
            // change.
            Console.WriteLine("Total after grading: " + ScoreManager.GetScoreById(score.ScoreID).TotleScore);
        }
    }
}
