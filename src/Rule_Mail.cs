using System;
using System.IO;
using System.Net.Sockets;
using System.Net.Security;
using System.Runtime.InteropServices;

namespace Galvetix.MailChecker.WinUI
{
	/// <summary>
	/// Rule_Mail の概要の説明です
	/// </summary>
	class Rule_Mail : IDisposable
	{
		#region イベントハンドラの定義

		/// <summary>
		/// メール確認開始時に発生するイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント送信元オブジェクト</param>
		/// <param name="dr">アカウントテーブルの当該行</param>
		public delegate void EventMailCheckStartEventHandler(object sender, DataSet_Account.AccountRow dr);

		/// <summary>
		/// メール確認終了時に発生するイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント送信元オブジェクト</param>
		/// <param name="dr">アカウントテーブルの当該行</param>
		public delegate void EventMailCheckEndEventHandler(object sender, DataSet_Account.AccountRow dr);

		/// <summary>
		/// メール確認エラー時に発生するイベントハンドラ
		/// </summary>
		/// <param name="sender">イベント送信元オブジェクト</param>
		/// <param name="dr">アカウントテーブルの当該行</param>
		/// <param name="msg">エラーメッセージ</param>
		public delegate void EventMailCheckErrEventHandler(object sender, DataSet_Account.AccountRow dr, string msg);
		
		#endregion

		#region Win32APIの宣言

		/// <summary>
		/// プロセスを閉じるAPIコール
		/// </summary>
		/// <param name="handle">プロセスのハンドル値</param>
		/// <returns>成功時はTrue</returns>
		[DllImport("Kernel32")]
		extern static bool CloseHandle(IntPtr handle);

		#endregion

		#region イベントハンドラを保持する変数の定義

		/// <summary>
		/// メール確認開始時に発生するイベントハンドラ
		/// </summary>
		private EventMailCheckStartEventHandler mailCheckStartHandler;

		/// <summary>
		/// メール確認終了時に発生するイベントハンドラ
		/// </summary>
		private EventMailCheckEndEventHandler mailCheckEndHandler;

		/// <summary>
		/// メール確認エラー時に発生するイベントハンドラ
		/// </summary>
		private EventMailCheckErrEventHandler mailCheckErrHandler;

		#endregion

		#region イベントの定義

		/// <summary>
		/// メール確認開始時に発生するイベントハンドラ
		/// </summary>
		public event EventMailCheckStartEventHandler EventMailCheckStart
		{
			add
			{
				mailCheckStartHandler += value;
			}
			remove
			{
				mailCheckStartHandler -= value;
			}
		}

		/// <summary>
		/// メール確認終了時に発生するイベントハンドラ
		/// </summary>
		public event EventMailCheckEndEventHandler EventMailCheckEnd
		{
			add
			{
				mailCheckEndHandler += value;
			}
			remove
			{
				mailCheckEndHandler -= value;
			}
		}

		/// <summary>
		/// メール確認エラー時に発生するイベントハンドラ
		/// </summary>
		public event EventMailCheckErrEventHandler EventMailCheckErr
		{
			add
			{
				mailCheckErrHandler += value;
			}
			remove
			{
				mailCheckErrHandler -= value;
			}
		}

		#endregion

		#region フォーム作成時に殺入するデータ

		/// <summary>
		/// アカウントデータ
		/// </summary>
		private DataSet_Account.AccountRow drAccount;

		#endregion

		/// <summary>
		/// ファイルハンドラ
		/// </summary>
		private IntPtr handle;

		/// <summary>
		/// Whether the component has been disposed
		/// </summary>
		private bool disposed = false;
		/// <summary>
		/// Only this socket error code counts as "not connected"; the check is then skipped,
		/// MailCheck returns true and no error event fires.
		/// </summary>
		private const int ISCONNECT_ERR_NO = 11001;

		public Rule_Mail(DataSet_Account.AccountRow dr)
		{
			this.drAccount = dr;
		}

		/// <summary>
		/// メールのチェック処理
		/// </summary>
		/// <returns>成功時はTrue</returns>
		public bool MailCheck()
		{
			// Polls the account's server once with USER, PASS and STAT, then updates the counts on
			// the account row.
			bool result = true;
			bool isConnect = true;

			string buffer = "";
			TcpClient tcpClient = new TcpClient();
			NetworkStream tcpStream;
			SslStream sslStream = null;

			try
			{
				// 指定したアカウントでメールをチェックする
				tcpClient.ReceiveTimeout = 2000;
				// These timeouts affect only the plain path; the SSL branch sets its own on the
				// SslStream.
				tcpClient.SendTimeout = 2000;
				try
				{
					tcpClient.Connect(this.drAccount.Server, this.drAccount.PortNo);
				}
				catch(SocketException sex)
				{
					// Any other socket error leaves isConnect true, so the GetStream call that
					// follows throws and the outer catch reports it as an error.
					if(sex.ErrorCode == ISCONNECT_ERR_NO)
						isConnect = false;
				}

				if(isConnect)
				{
					// The start event fires only once the connection has been made.
					if(mailCheckStartHandler != null)
						mailCheckStartHandler(this, this.drAccount);
					
					if(!this.drAccount.SSL)
					{
						tcpStream = tcpClient.GetStream();
                    
						// ユーザ認証
						buffer = ReceiveData(tcpStream);
                    
						// Replies to USER and PASS are discarded, but ReceiveData throws on
						// "-ERR", so a rejected login ends in the catch block.
						SendData(tcpStream, "USER " + RemoveNewLine(this.drAccount.LogonUser) + "\r\n");
						buffer = ReceiveData(tcpStream);
                    
						SendData(tcpStream, "PASS " + RemoveNewLine(this.drAccount.LogonPass) + "\r\n");
						buffer = ReceiveData(tcpStream);
                    
						// 件数取得
						SendData(tcpStream, "STAT\r\n");
						buffer = ReceiveData(tcpStream);
					}
					else
					{
						// Create an SSL stream that will close the client's stream.

						sslStream = new SslStream(tcpClient.GetStream(), false );
						// Set timeouts for the read and write.
						sslStream.WriteTimeout = 1*1000;
						// Write timeout is 1 s and read timeout 10 s.
						sslStream.ReadTimeout = 10*1*1000;
				
						// The server name given here is also the name the certificate is checked
						// against.
						sslStream.AuthenticateAsClient( this.drAccount.Server );
                    
						// ユーザ認証
						buffer = ReceiveData(sslStream);
                    
						SendData(sslStream, "USER " + RemoveNewLine(this.drAccount.LogonUser) + "\r\n");
						buffer = ReceiveData(sslStream);
                    
						SendData(sslStream, "PASS " + RemoveNewLine(this.drAccount.LogonPass) + "\r\n");
						buffer = ReceiveData(sslStream);
                    
						// 件数取得
						SendData(sslStream, "STAT\r\n");
						buffer = ReceiveData(sslStream);
					}
					// The STAT reply is read as "+OK count size": "+OK 3 1200" gives 3. A reply
					// without a second field throws into the catch.
					int intCount = int.Parse(buffer.Split(' ')[1]);
                                        
					// IsMessage is set only when the count rose: stored 2, new 3 gives true; 3 to
					// 3, or 3 to 1, gives false.
					if(this.drAccount.MailCount < intCount)
						this.drAccount.IsMessage = true;
					else
						this.drAccount.IsMessage = false;

					this.drAccount.MailCountNew = intCount;
					this.drAccount.MailCount = intCount;
				}
			}
			catch
			{
				// The error event fires before the end event from the finally block.
				if(mailCheckErrHandler != null)
					mailCheckErrHandler(this, this.drAccount, "メールをチェックできませんでした。" + System.Environment.NewLine + "設定を見直してください");
				result = false;
			}
			finally
			{
				tcpClient.Close();
				if(sslStream != null)
				{
					sslStream.Close();
					sslStream.Dispose();
				}
				// The end event always fires, including when the connection was not made and after
				// an error.
				if(mailCheckEndHandler != null)
					mailCheckEndHandler(this, this.drAccount);
			}
			return result;
		}

		/// <summary>
		/// コマンドに埋め込む値から改行を取り除く
		/// </summary>
		/// <param name="value">埋め込む値</param>
		/// <returns>改行を除いた値</returns>
		private static string RemoveNewLine(string value)
		{
			if(value == null)
				return value;
			// Removing CR and LF keeps a user name or password from ending the command line early
			// and adding another command.
			return value.Replace("\r", "").Replace("\n", "");
		}

		/// <summary>
		/// データを受信する
		/// </summary>
		/// <param name="stream">ソケットストリーム</param>
		/// <param name="multiLines">複数話アクセスの場合はTrue</param>
		/// <param name="bufferSize">バッファサイズ</param>
		/// <param name="enc">エンコードデータ</param>
		/// <returns>受信データ</returns>
		private static string ReceiveData(System.Net.Security.SslStream stream, bool multiLines, int bufferSize, System.Text.Encoding enc)
		{
			byte[] buffer = new byte[bufferSize];
			int size;
			string readBuffer = "";
			MemoryStream workms = new MemoryStream();
			
			while ( true ) 
			{
				size = stream.Read(buffer, 0, buffer.Length);
				// A zero-byte read means the peer closed the connection; it is raised as an error
				// rather than returning partial data.
				if(size == 0)
					throw new System.ApplicationException("Connection Closed");
				workms.Write(buffer, 0, size);
				// The whole buffer is decoded again on each read so that a character split across
				// two reads is decoded correctly.
				readBuffer = enc.GetString(workms.ToArray());
				
				// A single-line reply is complete only once it ends with CRLF; a multi-line reply
				// is complete at the "\r\n.\r\n" terminator.
				if(!multiLines || readBuffer.StartsWith("-ERR"))
				{
					if(!readBuffer.EndsWith("\r\n"))
						continue;
				}
				if(!multiLines || readBuffer.EndsWith("\r\n.\r\n"))
					break;
			}
			workms.Close();
			// An "-ERR" reply becomes an exception, so callers only ever receive "+OK" text.
			if(readBuffer.StartsWith("-ERR"))
				throw new System.ApplicationException("Received Error");
			
			return readBuffer;
		}

		/// <summary>
		/// データを受信する
		/// </summary>
		/// <param name="stream">ソケットストリーム</param>
		/// <param name="multiLines">複数話アクセスの場合はTrue</param>
		/// <param name="bufferSize">バッファサイズ</param>
		/// <param name="enc">エンコードデータ</param>
		/// <returns>受信データ</returns>
		private static string ReceiveData(NetworkStream stream, bool multiLines, int bufferSize, System.Text.Encoding enc)
		{
			byte[] buffer = new byte[bufferSize];
			int size;
			string readBuffer = "";
			MemoryStream workms = new MemoryStream();
			
			while ( true ) 
			{
				size = stream.Read(buffer, 0, buffer.Length);
				if(size == 0)
					throw new System.ApplicationException("Connection Closed");
				workms.Write(buffer, 0, size);
				readBuffer = enc.GetString(workms.ToArray());
				// Completion is judged only once no more bytes are waiting, so a reply that
				// arrives in several packets is read in full.
				if(!stream.DataAvailable)
				{
					if(!multiLines || readBuffer.StartsWith("-ERR"))
					{
						if(!readBuffer.EndsWith("\r\n"))
							continue;
					}
					if(!multiLines || readBuffer.EndsWith("\r\n.\r\n"))
						break;
				}
			}
			workms.Close();
			if(readBuffer.StartsWith("-ERR"))
				throw new System.ApplicationException("Received Error");
			
			return readBuffer;
		}

		/// <summary>
		/// データを受信する
		/// </summary>
		/// <param name="stream">ソケットストリーム</param>
		/// <param name="multiLines">複数話アクセスの場合はTrue</param>
		/// <param name="bufferSize">バッファサイズ</param>
		/// <returns>受信データ</returns>
		private static string ReceiveData(System.Net.Security.SslStream stream, bool multiLines, int bufferSize)
		{
			return ReceiveData(stream,multiLines,bufferSize,System.Text.Encoding.GetEncoding(50220));
		}

		/// <summary>
		/// データを受信する
		/// </summary>
		/// <param name="stream">ソケットストリーム</param>
		/// <param name="multiLines">複数話アクセスの場合はTrue</param>
		/// <param name="bufferSize">バッファサイズ</param>
		/// <returns>受信データ</returns>
		private static string ReceiveData(NetworkStream stream, bool multiLines, int bufferSize)
		{
			return ReceiveData(stream,multiLines,bufferSize,System.Text.Encoding.GetEncoding(50220));
		}

		/// <summary>
		/// データを受信する
		/// </summary>
		/// <param name="stream">ソケットストリーム</param>
		/// <param name="multiLines">複数話アクセスの場合はTrue</param>
		/// <returns>受信データ</returns>
		private static string ReceiveData(NetworkStream stream, bool multiLines)
		{
			// A 256-byte buffer is enough for one status line; longer replies take several reads.
			return ReceiveData(stream,multiLines,256);
		}

		/// <summary>
		/// データを受信する
		/// </summary>
		/// <param name="stream">ソケットストリーム</param>
		/// <param name="multiLines">複数話アクセスの場合はTrue</param>
		/// <returns>受信データ</returns>
		private static string ReceiveData(System.Net.Security.SslStream stream, bool multiLines)
		{
			return ReceiveData(stream,multiLines,256);
		}

		/// <summary>
		/// データを受信する
		/// </summary>
		/// <param name="stream">ソケットストリーム</param>
		/// <returns>受信データ</returns>
		private static string ReceiveData(NetworkStream stream)
		{
			return ReceiveData(stream, false);
		}

		/// <summary>
		/// データを受信する
		/// </summary>
		/// <param name="stream">ソケットストリーム</param>
		/// <returns>受信データ</returns>
		private static string ReceiveData(SslStream stream)
		{
			return ReceiveData(stream, false);
		}

		/// <summary>
		/// データを送信する
		/// </summary>
		/// <param name="stream">ソケットストリーム</param>
		/// <param name="msg">送信するデータ</param>
		/// <param name="enc">エンコードデータ</param>
		private static void SendData(System.Net.Sockets.NetworkStream stream, string msg, System.Text.Encoding enc)
		{
			byte[] buffer = enc.GetBytes(msg);
			
			stream.Write(buffer, 0 ,buffer.Length);
		}

		/// <summary>
		/// データを送信する
		/// </summary>
		/// <param name="stream">ソケットストリーム</param>
		/// <param name="msg">送信するデータ</param>
		private static void SendData(System.Net.Sockets.NetworkStream stream, string msg)
		{
			// ASCII encoding turns non-ASCII characters into '?', so such characters in the user
			// name or password are not sent as typed.
			SendData(stream, msg, System.Text.Encoding.ASCII);
		}

		/// <summary>
		/// データを送信する
		/// </summary>
		/// <param name="stream">ソケットストリーム</param>
		/// <param name="msg">送信するデータ</param>
		/// <param name="enc">エンコードデータ</param>
		private static void SendData(System.Net.Security.SslStream stream, string msg, System.Text.Encoding enc)
		{
			byte[] buffer = enc.GetBytes(msg);
			
			stream.Write(buffer, 0 ,buffer.Length);
		}

		/// <summary>
		/// データを送信する
		/// </summary>
		/// <param name="stream">ソケットストリーム</param>
		/// <param name="msg">送信するデータ</param>
		private static void SendData(System.Net.Security.SslStream stream, string msg)
		{
			SendData(stream, msg, System.Text.Encoding.ASCII);
		}

		/// <summary>
		/// Implements IDisposable.
		/// </summary>
		public void Dispose() 
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose(bool disposing) executes in two distinct scenarios.
		/// If disposing equals true, it cleans up classes and variables and other
		/// objects.
		/// </summary>
		/// <param name="disposing">If true, both managed and unmanaged classes are cleaned up.</param>
		private void Dispose(bool disposing) 
		{
			// The flag makes repeated Dispose calls, and the finalizer after an explicit Dispose,
			// do nothing.
			if(!this.disposed) 
			{
				// Managed members are touched only on an explicit Dispose, never from the
				// finalizer.
				if(disposing) 
				{
					this.component.Dispose();
				}
				CloseHandle(this.handle);
				this.handle = IntPtr.Zero;
			}
			this.disposed = true;
		}

		/// <summary>
		/// The finalizer runs only if Dispose was never called, because Dispose suppresses it.
		/// </summary>
		~Rule_Mail()
		{
			this.Dispose(false);
		}

		private System.ComponentModel.Component component = 
				new System.ComponentModel.Component();
	}
}
