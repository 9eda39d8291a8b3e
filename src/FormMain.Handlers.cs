/*
 * Handles the main form's events and the device helpers behind them: tab changes, status-bar
 * hints, writing a correction offset, login and restore of the password, language switching,
 * importing text or CSV data into a chart, and admin test buttons. Device access goes through byte
 * frames passed to readAddressValue and writeAddressValue, with the address at index 5 and, for
 * writes, the value at index 6. Handlers check the shared IsWhereUsing field for 0 before talking
 * to the device, and set it to another value while a request is running. Display text comes from
 * languageHashTable, always looked up with a lowercased key.
 */
#region Using directives

using System;
using System.IO;
using System.Threading;
using System.Drawing.Imaging;
using System.Drawing;
using System.Windows.Forms;
using AxTeeChart;
using TeeChart;
#endregion

namespace TEMPerLive
{
	/// <summary>
	/// FormMain 的摘要说明。
	/// </summary>
	public partial class FormMain : System.Windows.Forms.Form
	{
		//自己写的方法

		//tabMain的状态切换
		private void tabMain_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// On the device tab, the reads run on a worker thread only on the first visit, or
			// again when labelUse shows the localized "used" text. This keeps the UI from blocking
			// on repeated serial requests.
			if( tabMain.SelectedIndex == 4 )
			{
				if (this.labelUse.Text == (string)languageHashTable["Used".ToLower()])
				{
					this.firstClickBtnRead = true;
				}
				if(IsWhereUsing == 0 && IsWhereUsing != 19 && firstClickBtnRead)
				{
					// selectTabMainChange updates labels only through updateWindow, because it
					// runs off the UI thread.
					Thread th = new Thread(new ThreadStart(this.selectTabMainChange));
					th.Start();
				}

			}
			if ( tabMain.SelectedIndex == 5 )
			{
				if(IsWhereUsing == 0 && !rabPasswordDisable.Checked && !rabPasswordEnable.Checked )
				{
					// IsWhereUsing is set to 20 before the radio buttons are changed. Setting
					// Checked below fires rabPasswordDisable_CheckedChanged, which acts only when
					// IsWhereUsing is 0. So showing the device state here never writes it back.
					IsWhereUsing = 20; 
					byte[] temp = new byte[]{0x24,0x70,0x03,0x00,0x00,0x62,0x55};
					// Address 0x62 holds the restore permission. A value of 0x80 means restore is
					// forbidden (setRestor writes it and restore checks it), so it shows as
					// Disable checked. Any other value shows as Enable checked.
					if(readAddressValue(temp) ==0x80)
					{
						rabPasswordDisable.Checked = true;
					}else
					{
						rabPasswordEnable.Checked = true;
					}
					IsWhereUsing = 0;
				}
				
			}
			//状态栏显示当前页的提示
			switch( tabMain.SelectedIndex )
			{
				  
				case 0:
					toolLabMain.Text = (string)languageHashTable["TabMainPrest".ToLower()];
					break;

				case 1:
					toolLabMain.Text = (string)languageHashTable["TabMainUpload".ToLower()];
					break;
				case 2:
					toolLabMain.Text = (string)languageHashTable["TabMainCreatCurve".ToLower()];
					break;
				case 3:
					toolLabMain.Text = (string)languageHashTable["TabMainReal".ToLower()];
					break;
				case 4:
					toolLabMain.Text = (string)languageHashTable["TabMainDevice".ToLower()];
					break;
				case 5:
					toolLabMain.Text = (string)languageHashTable["TabMainSetting".ToLower()];
					break;
				case 6:
					toolLabMain.Text = (string)languageHashTable["TabMainFormat".ToLower()];
					break;
				case 7:
					toolLabMain.Text = (string)languageHashTable["TabMainTools".ToLower()];
					break;
				case 8:
					toolLabMain.Text = (string)languageHashTable["TabMainAbout".ToLower()];
					break;
			}

	
		}


   
		//阻塞线程
		public void selectTabMainChange()
		{
			if(IsWhereUsing == 0)
			{
				// If IsWhereUsing reads 8, this loop polls it with 1 ms sleeps, up to 10000 times,
				// and stops early once it changes.
				if(IsWhereUsing == 8)
				{
					for(int i=0;i<10000;i++)
					{
                      	if(IsWhereUsing != 8)
						{
							break;
						}
						Thread.Sleep(1);
					}
				}
				// From here IsWhereUsing stays at 19, so the tab handler won't start a second
				// reader thread while this one is running.
				IsWhereUsing = 19;
				//读取最高温度
				string maxTemp = getMaxTemp();
				updateWindow(delegate { labMaxTemprature.Text = maxTemp; });
				// The three reads are separate device requests, each followed by a pause of
				// requestPause.
				Thread.Sleep(requestPause);
				//读取上下限值
				btnReadLimit_Click();
				Thread.Sleep(requestPause);
				btnread_Click();
				// Cleared so that returning to the device tab doesn't re-read, unless labelUse
				// again shows the "used" text.
				firstClickBtnRead = false;
			}
		}

		private void panelBattery_Click(object sender, System.EventArgs e)
		{
			tabMain.SelectedIndex = 2;
		}
		//切换连接状态图标
		private void flashSwitch(int style)
		{
			// Style codes 0 to 4 each pick one connection image. Any other code leaves the current
			// image in place.
			switch(style)
			{
				case 0:
					picComputer.Image = Properties.Resources.Connect; 
					break;
				case 2:
					picComputer.Image = Properties.Resources.Connected;
					break;
				case 1:
					picComputer.Image = Properties.Resources.DisCnnect;
					break;
				case 3:
					picComputer.Image = Properties.Resources.download;
					break;
				case 4:
					picComputer.Image = Properties.Resources.Upload;
					break; 
			}
		}
		//温度校正
		private void btnAppReapir_Click(object sender, System.EventArgs e)
		{
			bool hasComma = false;
			if(this.txtRepair.Text == "")
			{
				MessageBox.Show((string)languageHashTable["shuRuShuZi".ToLower()]);
				return ;
			}
			int writeA = 0;
			int writeB = 0;
			try
			{
				Convert.ToDouble(this.txtRepair.Text);
			}
			catch
			{
				this.txtRepair.Text = this.txtRepair.Text.Replace(".",",");
				try
				{
					Convert.ToDouble(this.txtRepair.Text);
					hasComma = true;
				}
				catch
				{
					MessageBox.Show("Please enter a numerical data type!");
					return ;
				}
			}
 
			// Text that already parsed with a comma, for example "1,5" under a comma culture, is
			// also sent down the comma branch.
			if(!hasComma && this.txtRepair.Text.IndexOf(',') != -1)
			{
				hasComma = true;
			}
			//分割
			if(hasComma)
			{
				// The text is split at the separator into a whole part (writeA) and a single
				// decimal digit (writeB). For example "1,25" gives writeB 25 and is rejected by
				// the 0..9 check.
				writeA = int.Parse(this.txtRepair.Text.Substring(0,this.txtRepair.Text.IndexOf(',')));
				writeB = int.Parse(this.txtRepair.Text.Substring(this.txtRepair.Text.IndexOf(',')+1,this.txtRepair.Text.Length - this.txtRepair.Text.IndexOf(',')-1));
				if(writeA >= -20 && writeA <= 20)
				{
					if(writeB >= 0 && writeB <= 9)
					{
						// The whole part is stored with an offset of 50, so the byte stays in
						// 30..70; for example "2.7" writes 52 to address 0x60 and 7 to address
						// 0x61. A whole part of 0 can't carry a minus sign, so the digit does.
						if(writeA == 0 && this.txtRepair.Text.IndexOf('-') != -1)
							writeB = -writeB;
						writeA = writeA +50;
						byte[] buffer = new byte[]{0x24,0x71,0x04,0x00,0x00,0x60,0x00,0x55};
						buffer[6]=(byte)writeA;
						writeAddressValue(buffer);
						buffer[5]=0x61;
						buffer[6]=(byte)writeB;
						writeAddressValue(buffer);
						// errorRepair is computed from the offset byte value (writeA after adding
						// 50), not from the typed text. isErrorRepair marks that a correction is
						// now set.
						errorRepair = toTemperature(writeA, writeB);
						isErrorRepair = true;
						MessageBox.Show("OK");
					}
					else
					{
						MessageBox.Show((string)languageHashTable["0T09".ToLower()]);
					}
				}
				else
				{
					MessageBox.Show((string)languageHashTable["_20T020".ToLower()]);
				}
			}
			else if(this.txtRepair.Text.IndexOf('.') != -1)
			{
				writeA = int.Parse(this.txtRepair.Text.Substring(0,this.txtRepair.Text.IndexOf('.')));
				writeB = int.Parse(this.txtRepair.Text.Substring(this.txtRepair.Text.IndexOf('.')+1,this.txtRepair.Text.Length - this.txtRepair.Text.IndexOf('.')-1));
				if(writeA >= -20 && writeA <= 20)
				{
					if(writeB >= 0 && writeB <= 9)
					{
						if(writeA == 0 && this.txtRepair.Text.IndexOf('-') != -1)
							writeB = -writeB;
						writeA = writeA +50;
						byte[] buffer = new byte[]{0x24,0x71,0x04,0x00,0x00,0x60,0x00,0x55};
						buffer[6]=(byte)writeA;
						writeAddressValue(buffer);
						buffer[5]=0x61;
						buffer[6]=(byte)writeB;
						writeAddressValue(buffer);
						errorRepair = toTemperature(writeA, writeB);
						isErrorRepair = true;
						MessageBox.Show("OK");
					}
					else
					{
						MessageBox.Show((string)languageHashTable["0T09".ToLower()]);
					}
				}
				else
				{
					MessageBox.Show((string)languageHashTable["_20T020".ToLower()]);
				}
			}
			else
			{
				// A whole number, for example "-3", writes 47 to address 0x60 and 0 to address
				// 0x61. errorRepair then takes the typed value directly.
				writeA = int.Parse(this.txtRepair.Text);
				if(writeA > 20 || writeA < -20)
				{
					MessageBox.Show((string)languageHashTable["_20T020".ToLower()]);
					return;
				}
				writeA = writeA +50;
				byte[] buffer = new byte[]{0x24,0x71,0x04,0x00,0x00,0x60,0x00,0x55};
				buffer[6]=(byte)writeA;
				writeAddressValue(buffer);
				buffer[5]=0x61;
				buffer[6]=0x00;
				writeAddressValue(buffer);
				errorRepair = Convert.ToDouble(txtRepair.Text);
				isErrorRepair = true;
				MessageBox.Show("OK");
			}
		}
		//恢复出厂设置，不允许恢复时返回1
		public int restore()
		{
			// Restore is refused, with a return of 1, when address 0x62 reads 0x80. Otherwise 0xff
			// is written to each address from 0 through 16, which is 17 writes with 20 ms between
			// them, and 0 is returned.
			byte[] tempBuffer = new byte[]{0x24,0x70,0x03,0x00,0x00,0x62,0x55};
			//检查是不是允许初始化
			if (readAddressValue(tempBuffer) != 0x80)
			{
				byte[] writeData = new byte[]{0x24,0x71,0x04,0x00,0x00,0x00,0xff,0x55};
				for(int i=0;i<= 16;i++)
				{
					writeData[5]=(byte)i;
					writeAddressValue(writeData);
					Thread.Sleep(20);
				}
				return 0;
			}
			return 1;
		}
		
		private void rabCurrent_CheckedChanged(object sender, System.EventArgs e)
		{
			// Switching the battery view clears series 0 of the second chart and resets the
			// NOBattery counter, so plotting starts again from an empty series.
			axTChart2.Series(0).Clear();
			NOBattery = 0;
		}

		/// <summary>
		/// These MouseEnter and MouseLeave pairs show a hint in the status bar on enter and clear
		/// it on leave. Most hints come from the language table, and a few are fixed English text.
		/// </summary>
		private void chbPassword_MouseEnter(object sender, System.EventArgs e)
		{
			toolLabMain.Text = (string)languageHashTable["EnterChagePwd".ToLower()];
		}

		private void chbPassword_MouseLeave(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";
		}

		private void btnUpdateTEMPerNO_MouseEnter(object sender, System.EventArgs e)
		{
			toolLabMain.Text = (string)languageHashTable["EnterSetNo".ToLower()];
		}

		private void btnUpdateTEMPerNO_MouseLeave(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";
		}

		private void btnBrowse_MouseEnter(object sender, System.EventArgs e)
		{
			toolLabMain.Text = (string)languageHashTable["EnterBrowse".ToLower()];
		}

		private void btnBrowse_MouseLeave(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";
		}

		private void cboStartPage_MouseEnter(object sender, System.EventArgs e)
		{
			toolLabMain.Text = (string)languageHashTable["EnterSelectPage".ToLower()];
		}

		private void cboStartPage_MouseLeave(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";
		}

		private void btnDelete_MouseEnter(object sender, System.EventArgs e)
		{
			toolLabMain.Text = (string)languageHashTable["EnterFormat".ToLower()];
		}

		private void btnDelete_MouseLeave(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";
		}

		private void dateTimePicker1_MouseEnter(object sender, System.EventArgs e)
		{
			toolLabMain.Text = (string)languageHashTable["EnterSetStart".ToLower()];
		}

		private void dateTimePicker1_MouseLeave(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";
		}

		private void btnStopUpload_MouseEnter(object sender, System.EventArgs e)
		{
			toolLabMain.Text = (string)languageHashTable["EnterStopUpload".ToLower()];
		}

		private void btnStopUpload_MouseLeave(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";
		}

		private void btnExportData_MouseLeave(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";
		}

		private void rabCurrent_MouseEnter(object sender, System.EventArgs e)
		{
			toolLabMain.Text = (string)languageHashTable["EnterBatteryChange".ToLower()];
		}

		private void rabCurrent_MouseLeave(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";
		}

		private void rabVolt_MouseEnter(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "the battery volt data...";
		}

		private void rabVolt_MouseLeave(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";
		}

		private void radHistory_MouseEnter(object sender, System.EventArgs e)
		{
			toolLabMain.Text = (string)languageHashTable["EnterCreadCurve".ToLower()];
		}

		private void radHistory_MouseLeave(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";
		}

		private void radioButton2_MouseEnter(object sender, System.EventArgs e)
		{
			toolLabMain.Text = (string)languageHashTable["EnterCreatRealCurve".ToLower()];
		}

		private void radioButton2_MouseLeave(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";
		}

		private void btnReadNow_MouseLeave(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";	
		}

		private void btnStopRead_MouseEnter(object sender, System.EventArgs e)
		{
			toolLabMain.Text = (string)languageHashTable["EnterStopReal".ToLower()];
		}

		private void btnStopRead_MouseLeave(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";
		}

		private void btnDisconnect_MouseEnter(object sender, System.EventArgs e)
		{
			toolLabMain.Text = (string)languageHashTable["EnterDiconnect".ToLower()];
		}

		private void btnDisconnect_MouseLeave(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";
		}

		private void btnExit_MouseEnter(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "to exit the application...";
		}

		private void btnExit_MouseLeave(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";
		}

		private void lblTemperNO_MouseEnter(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "To set up a number of other differences between the";
		}

		private void lblTemperNO_MouseLeave(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";
		}

		private void labLife_MouseEnter(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "The total time used by the device";
		}

		private void labLife_MouseLeave(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";
		}

		private void labTimes_MouseEnter(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "The use of the total number of device";
		}

		private void labTimes_MouseLeave(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";
		}

		private void btnStopReal_Click(object sender, System.EventArgs e)
		{
			// btnStopRead.PerformClick runs the stop-read handler as if the user had clicked it.
			// CreateCurveFlag is cleared after that.
			btnStopReal.Visible = false;
			btnStopRead.PerformClick();
			CreateCurveFlag = false;
		}

		//设置是否允许恢复出厂设置
		public bool setRestor(bool yesOrNo)
		{
			// Writes 0x80 to address 0x62 to forbid restore, or 0xff to allow it. The result of
			// writeAddressValue is returned unchanged.
			byte[] tempBuffer = new byte[]{0x24,0x71,0x04,0x00,0x00,0x62,0xff,0x55};
			if(yesOrNo)
			{
				tempBuffer[6] = 0x80;
			}
			return writeAddressValue(tempBuffer);
		}

		private void rabPasswordDisable_CheckedChanged(object sender, System.EventArgs e)
		{
			// This guard skips changes made by code while the device is busy, such as the tab 5
			// read that sets IsWhereUsing to 20.
			if(IsWhereUsing == 0)
			{
				// When Disable becomes unchecked, restore is allowed on the device.
				if(!rabPasswordDisable.Checked)
				{
					setRestor(false);
				}
				else
				{
                   // Forbidding restore needs the user to confirm; if the write fails, the radio
                   // button is unchecked again, and if the user says no, Enable is checked again.
                   if(DialogResult.Yes== MessageBox.Show(this,(string)languageHashTable["RestorPwd".ToLower()],"Waring",MessageBoxButtons.YesNo,MessageBoxIcon.Warning))
					{
						if(!setRestor(true))
						{
							rabPasswordDisable.Checked = false;
							MessageBox.Show("Set failed".ToLower());
						}
					}
					else
						rabPasswordEnable.Checked = true;
				}
			}
		}

		//鼠标在图表上移动时显示提示
		private void axTChart2_OnMouseMove(object sender, AxTeeChart.ITChartEvents_OnMouseMoveEvent e)
		{
			toolLabMain.Text = (string)languageHashTable["FiveMinute".ToLower()];
		}
		
		//选择语言
		private void cboLanguageSetting_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// isLoad keeps the handler from acting while the combo box is filled during form load.
			if(isLoad)
			{
				// The chosen language is saved first, then read back, and the FormMain text table
				// is loaded into the parent form. languageSet then copies that table into this
				// form.
				LanguageConfig.WriteDefaultLanguage(cboLanguageSetting.Text);
				formParent.languageDefault = LanguageConfig.ReadDefaultLanguage();
				formParent.languageHashTable =  LanguageConfig.ReadResourceShowText("FormMain",formParent.languageDefault);
				languageSet();
			}
		}

		//语言设置
		public void languageSet()
		{
			try
			{
				// Keeps the text of lblTemperNO after its first three characters, so it can be
				// appended again after the control texts are reloaded.
				string noDevice = lblTemperNO.Text.Substring(3,lblTemperNO.Text.Length - 3);
				string nowLanguage = formParent.languageDefault;
				languageHashTable = formParent.languageHashTable;
				LanguageConfig.getNames(this,nowLanguage);
				dgvShowTemperature.Columns[0].HeaderText = (string)languageHashTable["lvwRealTimeNO".ToLower()];
				dgvShowTemperature.Columns[1].HeaderText = (string)languageHashTable["lvwRealTimeDateTime".ToLower()];
				dgvShowTemperature.Columns[2].HeaderText = (string)languageHashTable["lvwRealTimeTempreature".ToLower()];
				dgvShowTemperature.Columns[3].HeaderText = (string)languageHashTable["lvwRealTimeNote".ToLower()];
					
			//real-time
				lvwRealTime.Columns.Clear();
				// The real-time list columns are rebuilt from scratch each time, so repeated
				// language changes don't add duplicate columns.
				lvwRealTime.View =View.Details; 
				lvwRealTime.Columns.Add((string)languageHashTable["lvwRealTimeNO".ToLower()],80,HorizontalAlignment.Center);
				lvwRealTime.Columns.Add((string)languageHashTable["lvwRealTimeDateTime".ToLower()],140,HorizontalAlignment.Center);
				lvwRealTime.Columns.Add((string)languageHashTable["lvwRealTimeTempreature".ToLower()],140,HorizontalAlignment.Center);
				lvwRealTime.Columns.Add((string)languageHashTable["lvwRealTimeNote".ToLower()],90,HorizontalAlignment.Center);
				lvwRealTime.GridLines = true ;
				lvwRealTime.FullRowSelect =true ;
					


				//起始页
				int cboSelect = cboStartPage.SelectedIndex;
				cboStartPage.Items.Clear();
				// The start-page combo is refilled with the current tab captions, and the previous
				// selected index is restored.
				for(int i=0;i<tabMain.TabCount;i++)
				{
					cboStartPage.Items.Add(tabMain.TabPages[i].Text);
				}
				cboStartPage.SelectedIndex = cboSelect;
					
				this.Text = (string)languageHashTable["CaptionText".ToLower()];   //窗体标题
				// The last character of labLife and labTimes is replaced with the localized
				// suffix. For example "12h" becomes "12" plus the text of "h". This assumes the
				// old suffix is one character long.
				labLife.Text = labLife.Text.Substring(0,labLife.Text.Length -1)+(string)languageHashTable["h".ToLower()];
				labTimes.Text = labTimes.Text.Substring(0,labTimes.Text.Length -1)+(string)languageHashTable["times".ToLower()];	
				// The hour count is parsed back out of labLife and shown as days and hours with
				// convertHourToDay. Any exception in this method skips every remaining step
				// without a message.
				labHourAndTimes.Text = convertHourToDay(int.Parse(labLife.Text.Substring(0,labLife.Text.Length -1)))+" "+labTimes.Text;
				lblTemperNO.Text += noDevice;
				labelTotal.Text = (string)languageHashTable["labelTotalText".ToLower()] + recordCapacity.ToString();
			}
			catch
			{
			}
			
		}

		private void NupUpLimit_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			toolLabMain.Text = (string)languageHashTable["BlueLEDFastFlash".ToLower()];
		}

		private void NupUpLimit_Move(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";
		}

		private void NupDown_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			toolLabMain.Text = (string)languageHashTable["BlueLEDSlowFlash".ToLower()];
		}

		private void NupDown_Move(object sender, System.EventArgs e)
		{
			toolLabMain.Text = "";
		}

		//导入数据
		private void btnImport_Click(object sender, System.EventArgs e)
		{
			bool hadTime = false;
			// Setting FileName to the startup path makes the dialog open in the program folder.
			opendialog.FileName = Application.StartupPath;
			opendialog.Filter = "Text files(*.txt)|*.txt|Excel files(*.csv)|*.csv|All files(*.*)|*.*";
			string str="";
			if(opendialog.ShowDialog()==DialogResult.OK && opendialog.FileName!="")
			{
				// The extension comparison is case-sensitive, so ".TXT" or ".CSV" falls through to
				// the file-type error.
				if(Path.GetExtension(opendialog.FileName) == ".txt")//读取
				{
					StreamReader r1=new StreamReader(opendialog.FileName); 
					try					
					{
						str=r1.ReadLine();
						do
						{
							int time;
							// Lines are skipped until one begins with an integer. That line adds a
							// new line series and moves AxTeeChartNO to it, so each import plots
							// on its own series.
							if(hadTime == false)
							{
								if(str!=null)
								{
									if(int.TryParse(str.Split(new char[]{'\t'})[0],out time))
									{
										hadTime = true;
										this.axTChart1.AddSeries(ESeriesClass.scLine);
										AxTeeChartNO++;
										// Field 2 loses its last character before parsing. For
										// example "3\t12:00\t25.5C" plots x = 3, y = 25.5, with
										// the x value taken from field 0.
										string s =str.Split(new char[]{'\t'})[2];
										s = s.Substring(0,s.Length -1); 
										axTChart1.Series(AxTeeChartNO).AddXY(time,Convert.ToDouble(s),"" ,5); 
									}
								}
							}
							else
							{
								if(str!=null)
								{
									// After the first data line, every line must parse. The first
									// failure ends the import silently, and the points added so
									// far stay on the chart.
									time =int.Parse(str.Split(new char[]{'\t'})[0]);
									string s = str.Split(new char[]{'\t'})[2];
									s = s.Substring(0,s.Length -1);
										axTChart1.Series(AxTeeChartNO).AddXY(time,Convert.ToDouble(s),"" ,5); 
								}
							}
							str=r1.ReadLine();	
						}
						while(str!=null);
					}
					catch(Exception)
					{
					}
					r1.Close();
				}
				else if (Path.GetExtension(opendialog.FileName) == ".csv")
				{
					// Works the same way as the text branch, but splits fields on ',' instead of
					// tab.
					StreamReader r1=new StreamReader(opendialog.FileName); 
					try					
					{
						str=r1.ReadLine();
						do
						{
							int time;
							if(hadTime == false)
							{
								if(str!=null)
								{
									if(int.TryParse(str.Split(new char[]{','})[0],out time))
									{
										hadTime = true;
										this.axTChart1.AddSeries(ESeriesClass.scLine);
										AxTeeChartNO++;
										string s =str.Split(new char[]{','})[2];
										s = s.Substring(0,s.Length -1); 
										axTChart1.Series(AxTeeChartNO).AddXY(time,Convert.ToDouble(s),"" ,5); 
									}
								}
							}
							else
							{
								if(str!=null)
								{
									time =int.Parse(str.Split(new char[]{','})[0]);
									string s = str.Split(new char[]{','})[2];
									s = s.Substring(0,s.Length -1);
										axTChart1.Series(AxTeeChartNO).AddXY(time,Convert.ToDouble(s),"" ,5); 
								}
							}
							str=r1.ReadLine();	
						}
						while(str!=null);
					}
					catch(Exception)
					{
					}
					r1.Close();
				}
				else 
				{
					MessageBox.Show(this,"File type error !","error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
			}	
		}

		//初始化所有信息
		public void initAllInformations()
		{
			//清除使用记录
			ClearUseHistory();
			// Each reset step is a separate device request, separated by requestPause.
			Thread.Sleep(requestPause);
			//初始化最高温度
			InitMaxTemp();
			Thread.Sleep(requestPause);
			//初始化使用次数
			InitUseTimes();
		}
		//写入16个字节
		public bool addWriteSixteen(byte[] addSixteen)
		{
			// The frame first writes 0 to address 99. The loop then writes the 16 bytes to
			// addresses 99 through 114, and addSixteen must hold at least 16 bytes.
			byte[] conBuffer = new byte[]{0x24,0x71,0x04,0x00,0x00,99,0x00,0x55};
			// Despite its name, isError holds success. It ends true only if the first write and
			// all 16 writes succeed.
			bool isError = true;

			isError = writeAddressValue(conBuffer);

			conBuffer[5]=65;
			for(byte j =0;j<16 ; j++)
			{
				conBuffer[5] = (byte)(99+j);
				conBuffer[6] = addSixteen[j];        
				if(!writeAddressValue(conBuffer))
				{
					isError = false;
				}
			}
			return isError;
		}
		//读取16个字节
		public byte[] readSixteenAddressValue()
		{
			// Reads addresses 99 through 114 one request at a time, into the matching positions of
			// the result.
			byte[] sixteenBuffer = new byte[16];
			byte[] conBuffer = new byte[]{0x24,0x70,0x03,0x00,0x00,99,0x55};
 
			for(int j=0 ; j < 16 ;j ++)
			{
				conBuffer[5] = (byte)(99+j);
				sixteenBuffer[j] = readAddressValue(conBuffer);
			}

			return sixteenBuffer;
		}
		//将使用小时数转换为天和小时
		public string convertHourToDay(int inHour)
		{
			string convertedString = System.String.Empty;
			// For example, 50 hours gives "2" plus the "d" text, then " 2" plus the "h" text. 48
			// hours gives only the day part, and 5 hours gives "5" plus the "h" text.
			if(inHour >= 24)
			{
				int day = inHour/24;
				convertedString = day.ToString()+(string)languageHashTable["d"];
				if(inHour % 24 !=0 )
				{
					convertedString += " "+((inHour % 24).ToString())+(string)languageHashTable["h"];
				}
			}
			else
			{
				convertedString = (inHour % 24).ToString()+(string)languageHashTable["h"];
			}
			return convertedString;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			labLoginMessage.Text = "";
			// An empty password shows a message and then also fails the length check, so the
			// length error is set too.
			if("".Equals(txtLoginPassword.Text))
			{
				MessageBox.Show(this,(string)languageHashTable["inputPwd".ToLower()],"Message",MessageBoxButtons.OK,MessageBoxIcon.Information);
			}
			//密码必须为4位
            if(txtLoginPassword.Text.Length != 4)
			{
				// On a wrong length, the timer starts the flashing of the forgot-password link and
				// the link is shown.
				timerLogin.Enabled = true;
				labFogotPassword.Enabled = true;
				labFogotPassword.Visible = true;
				errPwdLength.SetError(this.txtLoginPassword,(string)languageHashTable["LenError".ToLower()]);
				return ;
			}
			else
			{
				this.errPwdLength.SetError(this.txtLoginPassword,"");
			}
			
			char[] passwordChars = txtLoginPassword.Text.ToCharArray();
			byte[] loginPwdByte = new byte[4];
			
			for(int i=0;i<txtLoginPassword.Text.Length;i++)
			{
				loginPwdByte[i] = (byte)(Asc(passwordChars[i].ToString()));
			}
			// SPWritLogin returns a status string, which is matched against exact literals. Any
			// other text is shown as it is in labLoginMessage.
			string tempLogStr = SPWritLogin(loginPwdByte);
			if("Login Secess!".Equals(tempLogStr))
			{
				plLogin.Visible = false;
				loginSuccess = true;
				isFirstLoad = true;
			}
			else if("Error Pass!" == tempLogStr)
			{
				errPwdLength.SetError(this.txtLoginPassword,(string)languageHashTable["pwdError".ToLower()]);
				timerLogin.Enabled = true;
				labFogotPassword.Enabled = true;
				labFogotPassword.Visible = true;
			}
			else if("Not init password!" == tempLogStr)
			{
				// A device with no password gets the typed one, with one retry if the first
				// attempt fails. It is then reset with initAllInformations, and btnOK.PerformClick
				// runs this handler again to log in with the new password.
				if(setPassword(txtLoginPassword.Text))
				{
					initAllInformations();
                    btnOK.PerformClick();
				}
				else
				{
					if(setPassword(txtLoginPassword.Text))
					{
						initAllInformations();
						btnOK.PerformClick();
					}
					else
					{
						MessageBox.Show("init Thermograph on the set password error");
					}
				}


			}else
			{
				labLoginMessage.Text = tempLogStr;
			}
		}
	
		private void labFogotPassword_Click(object sender, System.EventArgs e)
		{
			if(DialogResult.Yes==MessageBox.Show(this,(string)languageHashTable["RestorPwdHnit".ToLower()],"Warning",MessageBoxButtons.YesNo,MessageBoxIcon.Warning))
			{
				// Logs in with a fixed four-byte password before trying restore. The restore and
				// new password are attempted only if that login succeeds.
				byte[] tempInitPwd = new byte[]{0x12,0x34,0x56,0x78};
				if(SPWritLogin(tempInitPwd) == "Login Secess!")
				{
					if(restore() != 1)
					{
						if(initalPassword())
						{
							plLogin.Visible = false;
							loginSuccess = true;
							MessageBox.Show((string)languageHashTable["RestoreSueecess".ToLower()]);			
						}
						else
						{
							MessageBox.Show((string)languageHashTable["setNewPwdFailed".ToLower()]);
						}
					}
					else
					{
                        // When restore is forbidden by the device, the connection is dropped and
                        // the login panel is hidden.
                        btnDisconnect.PerformClick();
						plLogin.Visible = false;
						MessageBox.Show(this,(string)languageHashTable["notAllowRestore".ToLower()],"error",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
				}
				else
				{
					MessageBox.Show((string)languageHashTable["RestorFailed".ToLower()]);
				}
			}
		}
	
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			btnConnect.Enabled = true;
			plLogin.Visible = false;
		}

		private void txtLoginPassword_TextChanged(object sender, System.EventArgs e)
		{
			// Input longer than four characters is flagged while typing. btnOK_Click refuses any
			// length other than four.
			if(txtLoginPassword.Text.Length > 4)
			{
				errPwdLength.SetError(this.txtLoginPassword,(string)languageHashTable["pwdLenIsFoure".ToLower()]);
			}
			else
			{
				this.errPwdLength.SetError(this.txtLoginPassword,"");
			}
		}

		//忘记密码提示闪烁
		private void timerLogin_Tick(object sender, System.EventArgs e)
		{
			// Ticks 1 to 10 alternate the link colour, red on even ticks and blue on odd ones, so
			// it ends red. The 11th tick stops the timer and resets the count, so a later failed
			// login flashes it again.
			timerLoginCount++;
			if(timerLoginCount <= 10)
			{
				if(timerLoginCount % 2 == 0)
				{
					labFogotPassword.ForeColor = Color.Red;
				}
				else
				{
					labFogotPassword.ForeColor = Color.Blue;
				}
			}
			else
			{
				timerLogin.Enabled = false;
				timerLoginCount = 0;
			}
		}

		private void labFogotPassword_MouseEnter(object sender, System.EventArgs e)
		{
			labFogotPassword.ForeColor = Color.Red;
		}

		private void labFogotPassword_MouseLeave(object sender, System.EventArgs e)
		{
			labFogotPassword.ForeColor = Color.Black;
		}

		//关闭管理面板
		private void btnAdminColse_Click(object sender, System.EventArgs e)
		{
			plAdminMain.Visible = false;
		}


		private void chbAdminLED1_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both LED handlers send the states of both check boxes, so changing either one sends
			// the full pair to OpenLEd.
			OpenLEd(chbAdminLED1.Checked,chbAdminLED2.Checked);
		}

		private void chbAdminLED2_CheckedChanged(object sender, System.EventArgs e)
		{
			OpenLEd(chbAdminLED1.Checked,chbAdminLED2.Checked);
		}

		//初始化设备
		private void btnAdminInit_Click(object sender, System.EventArgs e)
		{
			// Each reset step appends its result to labAdminInitInfo, and a failure doesn't stop
			// the later steps. The first three steps are followed by 200 ms pauses, but
			// InitUseTimes follows InitMaxTemp directly.
			if(initalPassword())
			{
				labAdminInitInfo.Text = " password was change \"aaaa\"";
			}
			else
			{
				labAdminInitInfo.Text = " change password error";
			}
			Thread.Sleep(200);
			if(ClearUseHistory())
			{
				labAdminInitInfo.Text += "\n life cleared";
			}
			else
			{
				labAdminInitInfo.Text += "\n life clear error";
			}
			Thread.Sleep(200);
			if(InitMaxTemp())
			{
				labAdminInitInfo.Text += "\n init MaxTemp sucess";
			}
			else
			{
				labAdminInitInfo.Text += "\n init MaxTemp error";
			}
			if(InitUseTimes())
			{
				labAdminInitInfo.Text += "\n init use tiems";
			}
			else
			{
				labAdminInitInfo.Text += "\n init use times error";
			}
		}

		private void btnTestRecord_Click(object sender, System.EventArgs e)
		{
			if(testRecord())
			{
				labTestRecord.Text = "Test record start!";
			}
			else
			{
				labTestRecord.Text = "Test record eror";
				labTestRecord.ForeColor = Color.Red;
			}
		}

		//EEPROM读测试
		private void btnAdminERead_Click(object sender, System.EventArgs e)
		{
			// The EEPROM number defaults to 1, and the radio buttons can change it to 2 or 3.
			int EEPORMNO = 1;
			if(radAdminEEPORM2.Checked)
			{
				EEPORMNO = 2;
			}
			else if(radAdminEEPORM3.Checked)
			{
				EEPORMNO = 3;
			}
			if(EEPORMReadTest(EEPORMNO))
			{
				MessageBox.Show("EEPORM"+EEPORMNO+" read test OK");
			}
			else
			{
				MessageBox.Show("EEPORM"+EEPORMNO+" read error!");
			}
		}
		//EEPROM写测试
		private void btnAdminEwrit_Click(object sender, System.EventArgs e)
		{
			// This picks the number for the write test the same way, from its own set of radio
			// buttons.
			int EEPORMNO = 1;
			if(radAdminWritEEPORM2.Checked)
			{
				EEPORMNO = 2;
			}
			else if(radAdminWritEEPORM3.Checked)
			{
				EEPORMNO = 3;
			}
			if(EEPORMWritTest(EEPORMNO))
			{
				MessageBox.Show("EEPorm "+EEPORMNO +" writ OK");
			}
			else
			{
				MessageBox.Show("EEPorm "+EEPORMNO + " writ error");
			}
		}
		//返回设备号
		public string getID()
		{
			return DeviceNO;
		}
		//返回当前操作状态
		public int getWhatDoing()
		{
			// Returns the shared busy marker. The handlers here treat 0 as idle and set 19 or 20
			// while they use the device.
			return IsWhereUsing;
		}
	}
}
