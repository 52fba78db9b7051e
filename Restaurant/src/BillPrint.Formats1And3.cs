/*
 * Builds restaurant bills as 42-column text, in two layouts, either for a receipt printer or for
 * on-screen preview. Each format method accumulates the bill in a string and writes it through a
 * BinaryWriter into a MemoryStream. When ShowFlag is false, printer escape sequences are mixed
 * into that string. RenderLogo and the QR helpers write image data into the same stream between
 * text chunks. When ShowFlag is true the assembled text goes to global.objmain.Set_ReturnValue for
 * preview; otherwise the buffer is sent to each POS_Printer row flagged 'B' for this machine.
 * Item, discount, tax and payment lists are parallel ArrayLists read by shared index, and any
 * exception is shown in a message box and returned as false.
 */
using System;
using System.Collections;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Data ;
using System.Data.SqlClient;
using System.Security.Cryptography;
using System.Net.Mail;
using System.Net.Security;
using System.Web;

namespace Restaurant
{
	partial class BillPrint
	{
		/// <summary>
		/// Class-level lists and values. The format methods take parameters of the same names,
		/// which hide these fields, except that BillPrintFormat3 reads arpaymode and arpayamt from
		/// here for its payment lines, so those must be filled before it runs.
		/// </summary>
		ArrayList variants,itemcode,itemname,itemqty,strdiscount,dbldiscount,strtaxdesc,
			dbltaxable,dbltax,arpaymode,arpayamt;
		double billamt;
		int billBefore=0,billAfter=0;
		double tender=0;
		string Header,pax,time,Footer,postype,tbl,stw;



		/// <summary>
		/// Lays out bill format 1: header, bill details, an optional GSTIN guest block and the item
		/// table. Next comes either a single Bill Amount (status "Q") or subtotal, discounts, taxes
		/// and gross, followed by payment, guest and footer lines. Sub Total is summed here from
		/// qty × rate, while Gross Amount prints the caller's billamt unchanged.
		/// </summary>
		bool BillPrintFormat1(string Header,string Footer,int billBefore,int billAfter,
											string posName,string BillNo,DateTime dt,string time,
											string uid,ArrayList itemcode,ArrayList itemname,
											ArrayList itemRate,ArrayList itemqty,
											bool ShowFlag,ArrayList strtaxdesc,
											ArrayList dbltaxable,ArrayList dbltax,double billamt,
											string postype,string tbl,string stw,double tender,
											ArrayList strdiscount,ArrayList dbldiscount,
											string GuestName,string GuestAddress1,string GuestAddress2,
											string guestPhone ,string gstin,string state ,
											string statename,string billstatus,string compguest,
											string billremark,string RoomNo,string companyname)
		{
			try
			{
				string printStr="";
				double bamt=0;
				// The stream outlives the using block; ToArray still returns its contents after
				// the writer has closed it, which the printer loop below relies on.
				MemoryStream output=new MemoryStream();
				using (BinaryWriter binaryWriter = new BinaryWriter(output))
				{
					// The initialize sequence goes straight to the stream rather than into
					// printStr, so it precedes the logo and all text.
					if (ShowFlag==false) binaryWriter.Write((char)27);
					if (ShowFlag==false) binaryWriter.Write((char)64);

					// Runs billBefore + 1 times: billBefore = 2 gives three blank lines.
					for(int i=0; i<= billBefore; i++)
					{
						printStr += "\n";
					}
					// RenderLogo writes straight to the stream, so the logo lands ahead of
					// everything held in printStr, including the blank lines just added.
					RenderLogo(binaryWriter);

					if(ShowFlag==false)
						printStr += (Convert.ToChar(27).ToString()+Convert.ToChar(97).ToString()+Convert.ToChar(1).ToString());
					// Status "Q" bills carry this banner at top and bottom, swap the totals block
					// for a single Bill Amount, and add a guest line and signature space.
					if (billstatus=="Q")
					{
						printStr += "******************************\n" ;
						printStr += "Please Do Not Pay This Bill\n" ;
						printStr += "******************************\n" ;
					}
					if(ShowFlag==true)
						printStr += Header + "\n";
					else
						printStr += (Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + Header + "\n");
					if(ShowFlag==true)
						printStr += "Outlet  : " + posName.PadRight(32) + "\n";
					else
						printStr +=	"Outlet  : " + posName.PadRight(32) + "\n";
					printStr +=	"Bill No : " + BillNo.PadRight(12) + "Cashier : " + uid.PadRight(10) + "\n";
					printStr +=	"Date    : " + dt.ToString("dd/MM/yyyy") + "  Time    : " + time.PadRight(10) + "\n";
					// Postype "0" prints a table line and "3" a room line, both from tbl; the mode
					// escape on these lines is added even in preview.
					if (postype=="0")
						printStr +=  Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Table   : " + tbl.PadRight(12) + "Steward : " + stw.PadRight(10) + "\n";
					if (postype=="3")
						printStr +=  Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString() + "Room   : " + tbl.PadRight(12) + "Steward : " + stw.PadRight(10) + "\n";
					// With a GSTIN the full guest block prints here at the top; without one but
					// with a guest name, a shorter block prints after the totals.
					if (gstin!="")
					{
						printStr += "Name : " + GuestName.PadRight(33) + "\n";
						if (companyname!="")
							printStr += "Company : " + companyname.PadRight(30) + "\n";
						printStr += "Address : " + GuestAddress1.PadRight(30) + "\n" ;
						printStr += GuestAddress2.PadRight(40) + "\n" ;
						printStr += "Phone : " + guestPhone.PadRight(32) + "\n" ;
						printStr += "GSTIN : " + gstin.PadRight(32) + "\n" ;
						printStr += "State : " + statename.PadRight(32) + "\n" ;
					}
					printStr += "------------------------------------------\n";
					printStr += "Item Name              Qty   Rate   Amount\n";
					if(ShowFlag==true)
						printStr += "------------------------------------------\n";
					else
						printStr += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(0).ToString() + "------------------------------------------\n";
					// itemname, itemqty and itemRate are read by the same index, so the other two
					// must have at least as many entries as itemname.
					for(int i = 0; i <= itemname.Count - 1; i++)
					{
						// Columns are 23 + 3 + 1 + 6 + 1 + 8 = 42. A 28-character name prints its
						// first 23 characters on the item line and the remaining 5 on the next.
						// PadLeft never truncates, so a value wider than its column pushes the row
						// past 42.
						if (itemname[i].ToString().Length>23)
						{
							printStr +=	itemname[i].ToString().Substring(0,23) +
								itemqty[i].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(6) + " " +
								(Convert.ToDouble(itemRate[i])*Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(8)+ "\n";
							printStr +=	itemname[i].ToString().Substring(23) +  "\n";
						}
						else
							printStr +=	itemname[i].ToString().PadRight(23) +
								itemqty[i].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(6) + " " +
								(Convert.ToDouble(itemRate[i])*Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(8)+ "\n";
						// Running subtotal; for 2 × 120.00 and 1 × 85.50 it reaches 325.50.
						bamt+=Convert.ToDouble(itemqty[i])*Convert.ToDouble(itemRate[i]);
					}
					printStr += "------------------------------------------\n";
					if (billstatus=="Q")
					{
						if(ShowFlag==true)
							printStr += "Bill Amount                     "+
								bamt.ToString("0.00").PadLeft(10)+"\n";
						else
						{
							printStr += (Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString());
							printStr += "Bill Amount                     "+
								bamt.ToString("0.00").PadLeft(10)+"\n";
						}
					}
					else
					{
						if(ShowFlag==true)
							printStr += "Sub Total                       "+
								bamt.ToString("0.00").PadLeft(10)+"\n";
						else
						{
							printStr += (Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString());
							printStr += "Sub Total                       "+
								bamt.ToString("0.00").PadLeft(10)+"\n";
						}
						if(ShowFlag==false)
							printStr += (Convert.ToChar(27).ToString() + "!" + Convert.ToChar(0).ToString());
						// Zero discount rows are skipped; the percentage text must parse as a
						// number here, since it is reformatted to two decimals.
						for(int i = 0; i <= strdiscount.Count - 1; i++)
						{
							if (Convert.ToDouble(dbldiscount[i])==0)
								continue;
							printStr += ("Discount "+Convert.ToDouble(strdiscount[i]).ToString("0.00")+"%").PadRight(32) +
								Convert.ToDouble(dbldiscount[i]).ToString("0.00").PadLeft(10)+"\n";
						}
						for(int i = 0; i <= strtaxdesc.Count - 1; i++)
						{
							if (Convert.ToDouble(dbltax[i])==0)
								continue;
							if (Convert.ToString(dbltaxable[i])=="") dbltaxable[i]=0;
							printStr +=	strtaxdesc[i].ToString().PadRight(20) +
								Convert.ToDouble(dbltaxable[i]).ToString("0.00").PadLeft(10) +
								Convert.ToDouble(dbltax[i]).ToString("0.00").PadLeft(12) + "\n";
						}
						printStr += "------------------------------------------\n";
						// Preview keeps the 32 + 10 layout; the printer branch switches print mode
						// and uses 12 + 9 = 21 characters for the same line.
						if(ShowFlag==true)
							printStr += "Gross Amount".PadRight(32) +
								billamt.ToString("0.00").PadLeft(10)+"\n";
						else
						{
							printStr += (Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString());
							printStr += "Gross Amount".PadRight(12) +
								billamt.ToString("0.00").PadLeft(9)+"\n";
						}
					}
					if (billremark!="")
						printStr += "Remark: " + billremark.PadRight(32) + "\n" ;

					if(ShowFlag==true)
						printStr += "------------------------------------------\n";
					else
						printStr += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(0).ToString() + "------------------------------------------\n";
					if (billstatus=="Q")
					{
						printStr += "******************************\n" ;
						printStr += "Please Do Not Pay This Bill\n" ;
						printStr += "******************************\n" ;
					}
					// Change is tender minus billamt: tender 500.00 on a 432.50 bill prints 67.50.
					// No paid or change lines appear when tender is 0.
					if(tender!=0)
					{
						printStr += ("Paid Amount").PadRight(30)+ tender.ToString("0.00").PadLeft(10)+"\n";
						printStr += ("Return Amount").PadRight(30) +
							(tender-billamt).ToString("0.00").PadLeft(10)+"\n";
						printStr += "------------------------------------------\n";
					}
					if (gstin=="" && GuestName!="")
					{
						printStr += "Name : " + GuestName.PadRight(33) + "\n" ;
						printStr += "Address : " + GuestAddress1.PadRight(30) + "\n" ;
						printStr += GuestAddress2.PadRight(40) + "\n" ;
						printStr += "Phone : " + guestPhone.PadRight(32) + "\n" ;
					}
					if (RoomNo!="")
						printStr += "Room No: " + RoomNo.PadRight(31) +"\n";
					if (billstatus=="Q")
					{
						printStr += "Guest: " + compguest + "\n" ;
					}

					if (billstatus=="Q")
					{
						printStr += "\n" ;
						printStr += "\n" ;
						printStr += "                    Auth. Signature\n" ;
					}

					if(ShowFlag==true)
						printStr += Footer + "\n";
					else
						printStr += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + Footer + "\n";

					// Everything so far is written now so RenderLogoFooter's output lands between
					// the bill text and the trailing feed.
					binaryWriter.Write(printStr.ToCharArray());
					// Remembers how much of printStr is already in the stream; the later write
					// sends only what is appended after this point, while printStr keeps the whole
					// text for preview.
					int writtenLen=printStr.Length;
					RenderLogoFooter(binaryWriter);

					for(int i=0; i<= billAfter; i++)
					{
						printStr += "\n";
					}


					if(ShowFlag==false)
						printStr+=Convert.ToChar(27).ToString()+"i";

					binaryWriter.Write(printStr.Substring(writtenLen).ToCharArray());
					binaryWriter.Write((byte)66);
					binaryWriter.Write((byte)3);
					binaryWriter.Flush();

				}

				// Each matching printer row receives the full buffer, so several printers on one
				// machine print the same bill; with no rows nothing prints, yet the method still
				// returns true.
				if (!ShowFlag)
				{
					SqlCommand cmd = new SqlCommand();
					cmd.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
					cmd.Parameters.AddWithValue("@MachineName", global.objmain.Get_MachineName());
					cmd.Connection = global.conn ;
					SqlDataReader dr = cmd.ExecuteReader();
					try
					{
						while (dr.Read())
						{
							Print(dr["Printer"].ToString(), output.ToArray());
						}
					}
					finally
					{
						dr.Dispose();
						cmd.Dispose();
					}
				}
				else
				{
					// Preview receives printStr including the trailing blank lines.
					global.objmain.Set_ReturnValue(printStr);
				}
				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message.ToString(),"Print Error");
				return false;
			}
		}


		/// <summary>
		/// Encodes qrstring as a QR code at error-correction level Q with 6 pixels per module and
		/// saves it as tmp.bmp in the application folder, replacing any earlier file; each call in
		/// BillPrintFormat3 is followed by RenderQR.
		/// </summary>
		void printqrpayment(string qrstring)
		{   
			QRCoder.QRCodeGenerator qrGenerator = new QRCoder.QRCodeGenerator();
			QRCoder.QRCodeData qrCodeData = qrGenerator.CreateQrCode(qrstring, QRCoder.QRCodeGenerator.ECCLevel.Q);
			QRCoder.QRCode qrCode = new QRCoder.QRCode(qrCodeData);
			Bitmap qrCodeImage = qrCode.GetGraphic(6);
			qrCodeImage.Save(Application.StartupPath + "/tmp.bmp");
		}

		/// <summary>
		/// Lays out bill format 3: company name and header, table or room line with pax, and the
		/// item table with optional variant lines. Then come subtotal, discounts, taxes, gross, an
		/// optional Total of Bills, payment lines, and guest, card and footer details, followed by
		/// UPI and FURL QR codes when printing. Status "Q" prints as NC and "C" as cancelled, both
		/// adding a comp-guest line from billreason.
		/// </summary>
		bool BillPrintFormat3(string Header,string Footer,int billBefore,int billAfter,
			string posName,string BillNo,DateTime dt,string time,
			string uid,ArrayList itemcode,ArrayList itemname,
			ArrayList itemRate,ArrayList itemqty,
			bool ShowFlag,ArrayList strtaxdesc,
			ArrayList dbltaxable,ArrayList dbltax,double billamt,
			string postype,string tbl,string stw,double tender,
			ArrayList strdiscount,ArrayList dbldiscount,
			string GuestName,string GuestAddress1,string GuestAddress2,
			string guestPhone ,string gstin,string state ,
			string statename,string billstatus,
			string billremark,
			string billreason,string cardbalance,string cardno,string session,
			ArrayList variants,string compguest,double depositrefundable,
			string pax,ArrayList paymode,ArrayList payamt,string RoomNo,
			string companyname,double totalbillamount)
		{
			try
			{
				string previewStr="";
				string printStr="";
				double bamt=0;
				MemoryStream output=new MemoryStream();
				using (BinaryWriter binaryWriter = new BinaryWriter(output))
				{
					if(ShowFlag==false)
						if (ShowFlag==false) printStr += (Convert.ToChar(27).ToString()+Convert.ToChar(64).ToString());

					for(int i=0; i<= billBefore; i++)
					{
						printStr += "\n";
					}
					// This alignment sequence is added in preview as well.
					printStr += (Convert.ToChar(27).ToString()+Convert.ToChar(97).ToString()+Convert.ToChar(1).ToString());
					// Logo bytes are written now, ahead of all text in printStr, including the
					// initialize sequence appended above.
					RenderLogo(binaryWriter);
					if (billstatus=="Q")
					{
						printStr += "***** NC Bill *****\n" ;
					}
					if (billstatus=="C")
					{
						printStr += "***** Cancelled Bill *****\n" ;
					}
					if(ShowFlag==true)
						printStr += global.objmain.getCompName() + "\n";
					else
						printStr += (Convert.ToChar(27).ToString()+"!"+Convert.ToChar(16).ToString() + global.objmain.getCompName() + "\n");
					if(ShowFlag==true)
						printStr += Header + "\n";
					else
						printStr += (Convert.ToChar(27).ToString()+"!"+Convert.ToChar(8).ToString() + Header + "\n");
					printStr +=	"Bill No : " + BillNo.PadRight(12) + "Cashier : " + uid.PadRight(10) + "\n";
					printStr +=	"Date    : " + dt.ToString("dd/MM/yyyy") + "  Time    : " + time.PadRight(10) + "\n";
					if (postype=="0")
						printStr +=  "Table: " + tbl.PadRight(10) + "Pax: " + pax.PadRight(3) + 
							"Stw: " + stw.PadRight(10) + "\n";
					if (postype=="3")
						printStr +=  "Room: " + tbl.PadRight(10) +"Pax: " + pax.PadRight(3) +  
							"Stw: " + stw.PadRight(10) + "\n";
					if (gstin!="")
					{
						printStr += "Name : " + GuestName.PadRight(33) + "\n";
						if (companyname!="")
							printStr += "Company : " + companyname.PadRight(30) + "\n";
						printStr += "Address : " + GuestAddress1.PadRight(30) + "\n" ;
						printStr += GuestAddress2.PadRight(40) + "\n" ;
						printStr += "Phone : " + guestPhone.PadRight(32) + "\n" ;
						printStr += "GSTIN : " + gstin.PadRight(32) + "\n" ;
						printStr += "State : " + statename.PadRight(32) + "\n" ;
					}
					printStr += "------------------------------------------\n";
					printStr += "Item Name           Qty    Rate     Amount\n";
					if(ShowFlag==true)
						printStr += "------------------------------------------\n";
					else
						printStr += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(0).ToString() + "------------------------------------------\n";
					for(int i = 0; i <= itemname.Count - 1; i++)
					{
						// Columns are 20 + 3 + 1 + 7 + 1 + 10 = 42; a name over 20 characters
						// continues on its own line, padded to 40.
						if (itemname[i].ToString().Length>20)
						{
							printStr +=	itemname[i].ToString().Substring(0,20) +
								itemqty[i].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7) + " " +
								(Convert.ToDouble(itemRate[i])*Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10)+ "\n";
							printStr +=	itemname[i].ToString().Substring(20).PadRight(40) +  "\n";
						}
						else
							printStr +=	itemname[i].ToString().PadRight(20) +
								itemqty[i].ToString().PadLeft(3) + " " + Convert.ToDouble(itemRate[i]).ToString("0.00").PadLeft(7) + " " +
								(Convert.ToDouble(itemRate[i])*Convert.ToDouble(itemqty[i])).ToString("0.00").PadLeft(10)+ "\n";
						// variants is indexed with the items, so it needs an entry per item; an
						// empty string adds no line.
						if (variants[i].ToString()!="")
							printStr +=	variants[i].ToString().PadRight(40) + "\n";
						bamt+=Convert.ToDouble(itemqty[i])*Convert.ToDouble(itemRate[i]);
					}
					printStr += "------------------------------------------\n";
					if(ShowFlag==true)
						printStr += "Sub Total                       "+
							bamt.ToString("0.00").PadLeft(10)+"\n";
					else
					{
						printStr += (Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString());
						printStr += "Sub Total                       "+
							bamt.ToString("0.00").PadLeft(10)+"\n";
					}
					string cd="";
					for(int i = 0; i <= strdiscount.Count - 1; i++)
					{
						if (Convert.ToDouble(dbldiscount[i])==0)
							continue;
						// Unlike format 1, the percentage is printed as passed, without
						// reformatting.
						cd="Discount "+strdiscount[i].ToString()+"%";
						printStr += cd.PadRight(32) +
							Convert.ToDouble(dbldiscount[i]).ToString("0.00").PadLeft(10)+"\n";
					}
					for(int i = 0; i <= strtaxdesc.Count - 1; i++)
					{
						if (Convert.ToDouble(dbltax[i])==0)
							continue;
						// Only the tax amount is shown; this format prints no taxable column.
						printStr +=	strtaxdesc[i].ToString().PadRight(32) +
							Convert.ToDouble(dbltax[i]).ToString("0.00").PadLeft(10) + "\n";
					}
					printStr += "------------------------------------------\n";
					if(ShowFlag==true)
						printStr += "Gross Amount".PadRight(32) +
							billamt.ToString("0.00").PadLeft(10)+"\n";
					else
					{
						printStr += (Convert.ToChar(27).ToString() + "!" + Convert.ToChar(32).ToString());
						printStr += "Gross Amount".PadRight(12) +
							billamt.ToString("0.00").PadLeft(9)+"\n";
					}
					if(ShowFlag==true)
						printStr += "------------------------------------------\n";
					else
						printStr += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(0).ToString() + "------------------------------------------\n";
					// A zero totalbillamount omits the Total of Bills line.
					if(totalbillamount!=0)
					{
						if(ShowFlag==true)
							printStr += ("Total of Bills").PadRight(30)+
								totalbillamount.ToString("0.00").PadLeft(10)+"\n";
						else
						{
							printStr += (Convert.ToChar(27).ToString() + "!" + Convert.ToChar(16).ToString());
							printStr += ("Total of Bills").PadRight(30)+
								totalbillamount.ToString("0.00").PadLeft(10)+"\n";
						}
					}

					// Set once any payment line prints, so the closing separator appears only when
					// there was at least one.
					bool isany=false;
					for(int i = 0; i <= arpaymode.Count - 1; i++)
					{
						isany=true;
						printStr += arpaymode[i].ToString().PadRight(30) +
							Convert.ToDouble(arpayamt[i]).ToString("0.00").PadLeft(10)+"\n";
					}
					if (RoomNo!="")
						printStr += "Room No: " + RoomNo.PadRight(31) +"\n";
					if (isany) printStr += "------------------------------------------\n";
					if (gstin=="" && GuestName!="")
					{
						printStr += "Name : " + GuestName.PadRight(33) + "\n" ;
						printStr += "Address : " + GuestAddress1.PadRight(30) + "\n" ;
						printStr += GuestAddress2.PadRight(40) + "\n" ;
						printStr += "Phone : " + guestPhone.PadRight(32) + "\n" ;
					}
					if (billstatus=="Q" || billstatus=="C")
					{
						printStr += "Comp. Guest: " + billreason  + "\n" ;
					}

					if (billremark!="")
						printStr += billremark + "\n" ;
					// If cardbalance is not numeric the conversion throws and is swallowed,
					// leaving the Card No and Refundable lines already appended. Balance is
					// cardbalance minus depositrefundable, e.g. 1000 and 100 give 900.00.
					if (cardno!="")
					{
						try
						{
							printStr += "Card No : " + (cardno+"/"+session).PadRight(30) + "\n" ;
							printStr += "Refundable :         "+depositrefundable.ToString("0.00").PadRight(19) +  "\n" ;
							printStr += "Balance : "+(Convert.ToDouble(cardbalance)-depositrefundable).ToString("0.00").PadRight(30) +  "\n" ;
						}
						catch{}
					}

					if (billstatus=="Q")
					{
						printStr += "\n" ;
						printStr += "\n" ;
						printStr += "                    Auth. Signature\n" ;
					}

					if(ShowFlag==true)
						printStr += Footer + "\n";
					else
						printStr += Convert.ToChar(27).ToString() + "!" + Convert.ToChar(8).ToString() + Footer + "\n";

					// Preview text is captured here, before the QR images and trailing feed are
					// added.
					previewStr=printStr;
					binaryWriter.Write(printStr.ToCharArray());
					string gstin_no="";
					string upi="";
					if(ShowFlag==false)
					{
						// Only the last row's values survive the loop; both Merchant_Name and
						// UPI_ID must be non-empty for the payment QR to print.
						DataSet ds = global.GetDataset("select Merchant_Name,UPI_ID from POS_Config", "tbl");
						// Opening the Table and reading the data...
						foreach (DataRow ro in ds.Tables[0].Rows)
						{
							gstin_no = ro["Merchant_Name"].ToString();
							upi = ro["UPI_ID"].ToString();
						}
						if((upi != "") && (gstin_no != ""))
						{
							// Builds a UPI payment link from the payee address, the payee name,
							// the gross billamt to two decimals as the amount, and INR as the
							// currency.
							string phonepay="upi://pay?pa="+upi+"&pn="+gstin_no+"&am="+billamt.ToString("0.00")+"&cu="+"INR";
							printqrpayment(phonepay);
							RenderQR(binaryWriter);
						}
					}
					if(ShowFlag==false)
					{
						// gstin_no is reused for the FURL value; a non-empty value prints as a
						// second QR code after the payment one.
						DataSet ds = global.GetDataset("select FURL from POS_Config", "tbl");
						// Opening the Table and reading the data...
						foreach (DataRow ro in ds.Tables[0].Rows)
						{
							gstin_no = ro["FURL"].ToString();
						}
						if(gstin_no != "")
						{
							string validcard=gstin_no;
							printqrpayment(validcard);
							RenderQR(binaryWriter);
						}
					}
					// printStr now holds only the trailing feed, since the bill text was already
					// written.
					printStr="";
					for(int i=0; i<= billAfter; i++)
					{
						printStr += "\n";
					}

					if(ShowFlag==false)
						printStr+=Convert.ToChar(27).ToString()+"i";

					binaryWriter.Write(printStr.ToCharArray());
					binaryWriter.Flush();

				}

				// Sends the whole buffer (logo, text and QR images) to each printer configured
				// with flag 'B' for this machine.
				if (!ShowFlag)
				{
					SqlCommand cmd = new SqlCommand();
					cmd.CommandText = "select * from POS_Printer where Flag='B' and MachineName=@MachineName";
					cmd.Parameters.AddWithValue("@MachineName", global.objmain.Get_MachineName());
					cmd.Connection = global.conn ;
					SqlDataReader dr = cmd.ExecuteReader();
					try
					{
						while (dr.Read())
						{
							Print(dr["Printer"].ToString(), output.ToArray());
						}
					}
					finally
					{
						dr.Dispose();
						cmd.Dispose();
					}
				}
				else
				{
					global.objmain.Set_ReturnValue(previewStr);
				}
				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message.ToString(),"Print Error");
				return false;
			}
		}

	}
}
