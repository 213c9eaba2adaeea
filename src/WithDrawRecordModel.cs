/*
 * One withdrawal record as deserialized from the history JSON in Draw; Status true shows as
 * processed, false as unprocessed.
 */
namespace FENLEVIA.UserClient
{
    public class WithDrawRecordModel
    {
        public string UserAccount { set; get; }
        public string WithDrawDate { set; get; }
        public string Amount { set; get; }
        public bool Status { set; get; }
        public string ApprovalDate { set; get; }
    }
}
