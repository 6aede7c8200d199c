/*
 * Sends e-mail through System.Net.Mail using settings kept in static fields. The instance setters
 * fill sender, recipient, subject, body and attachment path, and the static send methods build a
 * message from whatever those fields hold. Settings are therefore shared by every instance and
 * stay in place between sends, so set them before calling CreateMessage or
 * CreateMessageWithAttachment.
 */
using System.Collections;
using System.Net.Sockets ;
using System.Windows.Forms;
using System.Net;
using System.Net.Mail ;
using System.Net.Mime ;
using System.IO ;


namespace ObvoZo
{
	public class ClsMail
	{
        private static string MailAdrsFrom = "sender@mail.example";
        private static string MailAdrsTo = "recipient@mail.example";
		private static string FileName="";
		private static string Subject="";
		private static string MailBody="";

		public void SetFrom(string str)
		{
			MailAdrsFrom = str;
		}
		public void SetTo(string str)
		{
			MailAdrsTo = str;
		}
		public void SetSubject(string str)
		{
			Subject = str;
		}
		/// <summary>
		/// Each entry is followed by CRLF, so "a" and "b" become "a\r\nb\r\n". The previous body is
		/// replaced, and an empty list gives an empty body.
		/// </summary>
		public void SetMailBody(ArrayList strList)
		{
			MailBody = "";
			foreach(string s in strList)
			{
			  MailBody += s + "\r\n" ;
			}
 		}
		public void SetAttachment(string flnm)
 		{
 			FileName = flnm;
 		}

		public static void CreateMessage(string server)
		{
			MailMessage message = new MailMessage(MailAdrsFrom, MailAdrsTo, Subject, MailBody);
			SmtpClient client = new SmtpClient(server);
			// The SMTP client authenticates with the current Windows user's network credentials.
			client.Credentials = CredentialCache.DefaultNetworkCredentials;
			client.Send(message);
		}

		public static void CreateMessageWithAttachment(string server)
		{
			MailMessage message = new MailMessage(MailAdrsFrom, MailAdrsTo, Subject, MailBody);

			// Create  the file attachment for this e-mail message.
			Attachment data = new Attachment(FileName, "application/octet-stream");
			// Add time stamp information for the file.
			ContentDisposition disposition = data.ContentDisposition;
			// The file system timestamps are copied into the attachment's Content-Disposition
			// header.
			disposition.CreationDate = System.IO.File.GetCreationTime(FileName);
			disposition.ModificationDate = System.IO.File.GetLastWriteTime(FileName);
			disposition.ReadDate = System.IO.File.GetLastAccessTime(FileName);
			// Add the file attachment to this e-mail message.
			message.Attachments.Add( data);

			//Send the message.
			SmtpClient client = new SmtpClient(server);
			// Add credentials if the SMTP server requires them.
			client.Credentials = CredentialCache.DefaultNetworkCredentials;
			client.Send(message);

			// The attachment is released only after Send has finished with the file.
			data.Dispose();

		}
	}
}
