using System;
using System.IO;
using Microsoft.Phone;
using Xunit;

namespace _10086_SMS.Tests
{
	// Each test starts the app on the stand-in phone and types its taps, one a line, as a user does.
	// The tests share the console, so they stay in this one class, which xunit runs one test at a time.
	public class MainPageTests
	{
		static string[] Run(params string[] taps)
		{
			var shown = new StringWriter();
			Console.SetIn(new StringReader(string.Join("\n", taps) + "\n"));
			Console.SetOut(shown);
			Phone.Main();
			return shown.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
		}

		[Fact]
		public void StartShowsMainPageAndATapSends()
		{
			Assert.Equal(new[] { "SMS to 10086: 1" }, Run("Button当前余额"));
		}

		[Fact]
		public void OneTapQueriesSendTheirCodes()
		{
			Assert.Equal(new[] { "SMS to 100866: 2", "SMS to 10086: 11803" }, Run("Button品牌资费", "Button流量剩余"));
		}

		[Fact]
		public void NumberLookupSendsTypedNumberOnlyAndClosesThePanel()
		{
			// The second confirm finds the box emptied, the third finds it emptied by cancel; then,
			// with the panel closed, Back leaves the app.
			Assert.Equal(new[] { "SMS to 10086108: 13800138000" }, Run(
				"Button归属地查询", "TxtPhoneNumber=13800138000", "BtnPhoneConfirm",
				"Button归属地查询", "BtnPhoneConfirm",
				"Button归属地查询", "TxtPhoneNumber=1", "BtnPhoneCancel", "BtnPhoneConfirm",
				"back", "Button当前余额"));
		}

		[Fact]
		public void EachServiceImageReadsItsOwnSwitch()
		{
			Assert.Equal(new[] {
				"SMS to 10086217: 1", "SMS to 10086202: 2", "SMS to 10086204: 1", "SMS to 10086222: 2",
				"SMS to 100862: 15", "SMS to 10086201: 1", "SMS to 1008620601: 2" }, Run(
				"toggleSwitch0", "toggleSwitch2", "toggleSwitch4", "toggleSwitch6", "toggleSwitch6",
				"Image0", "Image1", "Image2", "Image3", "Image4", "Image5", "Image6"));
		}

		[Fact]
		public void DataServiceAndReminderFollowTheirSwitches()
		{
			Assert.Equal(new[] { "SMS to 10086212: 1", "SMS to 10086212: 12" },
				Run("toggleSwitchGPRSOnOff", "Image数据流量业务", "Image流量短信提醒"));
		}

		[Fact]
		public void MonthlyPlanSendsTheOneChosenPlan()
		{
			Assert.Equal(new[] { "SMS to 10086212: 6", "SMS to 10086: 21208" }, Run(
				"Image流量包月套餐", "RadioBtn1", "RadioBtn4", "Image流量包月套餐", "RadioBtn6", "Image流量包月套餐"));
		}

		[Fact]
		public void PasswordPanelModifiesOrResetsAndCancelEmptiesIt()
		{
			Assert.Equal(new[] {
				"SMS to 10086501: 123456#654321#654321",
				"SMS to 10086502: 110101199001011234#111111#111111",
				"SMS to 10086501: ##" }, Run(
				"Button修改服务密码", "TxtOldPassword=123456", "TxtNewPassword=654321", "BtnConfirm",
				"Button重置服务密码", "TxtID=110101199001011234", "TxtNewPassword=111111", "BtnConfirm",
				"Button修改服务密码", "TxtOldPassword=1", "TxtNewPassword=2", "BtnCancel",
				"Button修改服务密码", "BtnConfirm"));
		}

		[Fact]
		public void BackClosesAnOpenPanelElseTheApp()
		{
			Assert.Equal(new[] { "SMS to 10086: 1" }, Run(
				"Button归属地查询", "TxtPhoneNumber=1", "back", "BtnPhoneConfirm",
				"Button修改服务密码", "back", "Button当前余额", "back", "Button当前积分"));
		}

		[Fact]
		public void MenuItemsRateAndSendFeedback()
		{
			Assert.Equal(new[] { "Marketplace review", "Email to feedback@mail.example: 对10086短信营业厅的一些建议" },
				Run("ApplicationBarMenuItemComment", "ApplicationBarMenuItemFeedback"));
		}
	}
}
