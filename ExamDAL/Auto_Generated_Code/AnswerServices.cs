/*
 * Writes, reads and deletes Answer rows through DBHelp, keyed by user, paper and score ids taken
 * from the linked objects of an Answer.
 */
using System;
using System.Data;
using ExamModel.Auto_Generated_Code;
using System.Data.OleDb;
namespace ExamDAL.Auto_Generated_Code
{
   public class AnswerServices
    {
       public static int  AddAnswer(Answer answer)
       {
           string sql = "insert into [Answer] ([UID],PaperID,ScoreID,[Question],[Answer],[Mark]) values (@UID,@PaperID,@ScoreID,@Question,@Answer,@Mark)";
           // OleDb binds these by position, so the array must follow the order of the values list.
           // UID, PaperID and ScoreID are read from linked objects, so a null link throws
           // NullReferenceException here.
           OleDbParameter[] parameters = {
                                           new OleDbParameter("@UID",answer.UID.UID),
                                           new OleDbParameter("@PaperID",answer.PaperID.PaperId),
                                           new OleDbParameter("@ScoreID",answer.ScoreID.ScoreID),
                                           new OleDbParameter("@Question",answer.Question),
                                           new OleDbParameter("@Answer",answer.ANswer),
                                           new OleDbParameter("@Mark",answer.Mark),
                                          };


           return DBHelp.ExecuteCommand(sql, parameters);
       }
       public static DataSet  GetAnswerByuidPaperid(string uid,int paperid)
       {
           // A null uid becomes an empty string, and each quote is doubled, so a uid such as a'b
           // ends up as 'a''b' inside the literal.
           string sql = "select * from Answer where UID='"+(uid ?? string.Empty).Replace("'", "''") + "'and PaperID=" + paperid;
           return DBHelp.GetDataSet(sql);

       }
       public static void DelAnswerByscoreid(int scoreid)
       {
           string sql="Delete from [Answer] where ScoreID="+scoreid;
           try
           {
               DBHelp.ExecuteCommand(sql);
           }
           catch (Exception e)
           {
               System.Console.WriteLine(e.Message);
               throw (e);
           }
       }
    }
}
