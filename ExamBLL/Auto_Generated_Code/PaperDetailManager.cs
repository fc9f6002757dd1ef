/*
 * Forwards paper detail inserts and lookups to PaperDetailService. insertPaperDetail returns the
 * service's int as it is, and both lookups pass an id plus a type string through unchanged.
 */
using ExamDAL.Auto_Generated_Code;
using ExamModel.Auto_Generated_Code;
using System.Data;

namespace ExamBLL.Auto_Generated_Code
{
    public static class PaperDetailManager
    {
        public static int insertPaperDetail(PaperDetail paperDetail)
        {
            return PaperDetailService.AddPaperDetail(paperDetail);
        }

        public static DataSet GetAllPaperDetailByPaperId(int id, string type)
        {
            return PaperDetailService.GetAllPaperDetailbyId(id, type);
        }

        public static PaperDetail GetPaperDetailById(int id, string type)
        {
            return PaperDetailService.GetPaperDetailById(id,type);
        }
    }
}
