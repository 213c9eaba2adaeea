/*
 * Holds one SMS record as a plain data object: eight string properties, each reading and writing
 * its own private field with no checks or conversion.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using FENLEVIA.UserClient;

namespace FENLEVIA.UserClient
{
	public class SmsRecord
	{
		private string _CategoryID;
		private string _Name;
		private string _ChannelID;
		private string _PhoneNo;
		/// <summary>
		/// Price, date and balance are kept as strings rather than numbers or dates, so whatever
		/// text is assigned, including null, is returned unchanged.
		/// </summary>
		private string _Price;
		private string _GetDate;
		private string _Balance;
		private string _Content;

		public string CategoryID
		{
			get { return _CategoryID; }
			set { _CategoryID = value; }
		}

		public string Name
		{
			get { return _Name; }
			set { _Name = value; }
		}

		public string ChannelID
		{
			get { return _ChannelID; }
			set { _ChannelID = value; }
		}

		public string PhoneNo
		{
			get { return _PhoneNo; }
			set { _PhoneNo = value; }
		}

		public string Price
		{
			get { return _Price; }
			set { _Price = value; }
		}

		public string GetDate
		{
			get { return _GetDate; }
			set { _GetDate = value; }
		}

		public string Balance
		{
			get { return _Balance; }
			set { _Balance = value; }
		}

		public string Content
		{
			get { return _Content; }
			set { _Content = value; }
		}
	}
}
