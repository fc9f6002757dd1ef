/*
 * Manages exam papers through PaperService. Reads, inserts and deletes are forwarded, while
 * ModifyPaper reloads the paper and its course before saving the edited record.
 */
using System.Collections.Generic;
using ExamDAL.Auto_Generated_Code;
using ExamModel.Auto_Generated_Code;
using System.Data;

namespace ExamBLL.Auto_Generated_Code
{
    public static class PaperManager
    {
        public static int insertPaper(Paper paper)
        {
            return PaperService.AddPaper(paper);
        }

        public static Paper GetPaperById(int id)
        {
            return PaperService.GetPaperById(id);
        }

        public static Paper GetPaperByName(string Name)
        {
            return PaperService.GetPaperByName(Name);
        }

        public static IList<Paper> GetAllPaper()
        {
            return PaperService.GetAllPapers();
        }

        /// <summary>
        /// Returns a DataTable from PaperService.GetAllPaper, while GetAllPaper above calls
        /// GetAllPapers for a typed list.
        /// </summary>
        public static DataTable GetAllPaperName()
        {
            return PaperService.GetAllPaper();
        }

        public static void ModifyPaper(int PaperId, int CourseId,string PaperName,int LimitTime,bool PaperState)
        {
            Paper paper = PaperService.GetPaperById(PaperId);
            // CourseId holds a Course object, so the int id is turned into a full course loaded
            // from CourseService rather than stored directly.
            paper.CourseId = CourseService.GetCourseById(CourseId);
            paper.PaperName = PaperName;
            paper.LimitTime = LimitTime;
            paper.PaperState = PaperState;
            PaperService.ModifyPaper(paper);
        }

        public static void DeletePaper(int PaperId)
        {
            PaperService.DeletePaperById(PaperId);
        }

        public static DataSet GetUsePaper(bool b)
        {
            return PaperService.GetUsePaper(b);
        }
    }
}
