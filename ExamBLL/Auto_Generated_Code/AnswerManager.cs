/*
 * Forwards answer storage and lookup to AnswerServices without changing anything; the lookup
 * returns a DataSet filtered by user id and paper id.
 */
using System.Data;
using ExamDAL.Auto_Generated_Code;
using ExamModel.Auto_Generated_Code;

namespace ExamBLL.Auto_Generated_Code
{
	public class AnswerManager
	{
		public static void AddAnswer(Answer answer)
		{
			AnswerServices.AddAnswer(answer);
		}

        public static DataSet GetAnswerByuidPaperid(string uid, int paperid)
        {
            return AnswerServices.GetAnswerByuidPaperid(uid, paperid);
        }
	}
}
