/*
 * Turns taps on the page into prefilled text messages. Each button or image handler sets the
 * recipient and body of one shared SmsComposeTask and calls Show, which opens the phone's
 * messaging screen with that draft for the user to send. Some bodies depend on page state: toggle
 * switches choose between two values, and a radio group chooses a package. Two overlay canvases
 * collect typed input before a message is built: canvas2 takes a phone number and canvas1 takes
 * passwords. Their confirm and cancel handlers, and the hardware Back handler, clear the inputs
 * and collapse the canvas.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;


namespace _10086_SMS
{
    public partial class MainPage : PhoneApplicationPage
    {
        /// <summary>
        /// One launcher instance serves every handler. Reusing it works because each handler
        /// assigns both To and Body before calling Show, so nothing from an earlier message carries
        /// over.
        /// </summary>
        private SmsComposeTask task = new SmsComposeTask();
        //构造函数
        public MainPage()
        {
            InitializeComponent();
        }

        // 当前余额
        private void Button当前余额_Click(object sender, RoutedEventArgs e)
        {
            // Show only opens a draft; sending it is left to the user.
            task.To = "10086";
            task.Body ="1";
            task.Show();
            
        }

        //当前积分
        private void Button当前积分_Click(object sender, RoutedEventArgs e)
        {
            task.To = "100861";
            task.Body = "1";
            task.Show(); 
        }

        //账单详情
        private void Button账单详情_Click(object sender, RoutedEventArgs e)
        {
            task.To = "100861";
            task.Body = "1";
            task.Show();
        }

        //流量剩余
        private void Button流量剩余_Click(object sender, RoutedEventArgs e)
        {
            task.To = "10086";
            task.Body = "11803";
            task.Show();
        }

        //已开通功能
        private void Button已开通功能_Click(object sender, RoutedEventArgs e)
        {
            task.To = "10086";
            task.Body = "0000";
            task.Show();
        }

        //归属地查询
        private void Button归属地查询_Click(object sender, RoutedEventArgs e)
        {
            // The canvas is made visible before Focus is called because a collapsed control cannot
            // take focus.
            canvas2.Visibility = System.Windows.Visibility.Visible;

            TxtPhoneNumber.Focus();
        }


        //品牌资费
        private void Button品牌资费_Click(object sender, RoutedEventArgs e)
        {
            task.To = "100866";
            task.Body = "2";
            task.Show();
        }

        //促销活动
        private void Button促销活动_Click(object sender, RoutedEventArgs e)
        {
            task.To = "100866";
            task.Body = "1";
            task.Show();
        }




        //归属地查询 确定
        private void BtnPhoneConfirm_Click(object sender, RoutedEventArgs e)
        {
            // Empty input sends nothing, but the lines after the if still run, so the box is
            // cleared and the overlay hidden either way. Text made only of spaces is not empty and
            // would be sent.
            if (TxtPhoneNumber.Text != "")
            {
                task.To = "10086108";
                task.Body = TxtPhoneNumber.Text;
                task.Show();
            }
            TxtPhoneNumber.Text = "";
            canvas2.Visibility = System.Windows.Visibility.Collapsed;
        }

        //归属地查询 取消
        private void BtnPhoneCancel_Click(object sender, RoutedEventArgs e)
        {
            TxtPhoneNumber.Text = "";
            canvas2.Visibility = System.Windows.Visibility.Collapsed;
        }


        //积分兑换
        private void Image0_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            task.To = "10086217";
            // IsChecked is a nullable bool, so comparing with true maps both unchecked and null to
            // "2"; only a checked switch sends "1".
            task.Body = toggleSwitch0.IsChecked == true ? "1" : "2";
            task.Show();
        }


        //积分查询
        private void Image1_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            task.To = "10086202";
            task.Body = toggleSwitch1.IsChecked == true ? "1" : "2";
            task.Show();
        }

        //赠送积分
        private void Image2_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            task.To = "10086204";
            task.Body = toggleSwitch2.IsChecked == true ? "1" : "2";
            task.Show();
        }

        //积分变更查询
        private void Image3_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            task.To = "10086222";
            task.Body = toggleSwitch3.IsChecked == true ? "1" : "2";
            task.Show();
        }

        //积分到期
        private void Image4_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // Unlike its neighbours, this body is fixed and reads no switch.
            task.To = "100862";
            task.Body = "15";
            task.Show();
        }

        //余额查询
        private void Image5_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            task.To = "10086201";
            task.Body = toggleSwitch4.IsChecked == true ? "1" : "2";
            task.Show();
        }

        //月结短信提醒
        private void Image6_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            task.To = "1008620601";
            task.Body = toggleSwitch6.IsChecked == true ? "1" : "2";
            task.Show();
        }

        
        private void TextBlock_Hold(object sender, System.Windows.Input.GestureEventArgs e)
        {

        }



        //数据流量业务
        private void Image数据流量业务_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            task.To = "10086212";
            // The body is "1" when the switch is checked and "2" otherwise.
            task.Body = toggleSwitchGPRSOnOff.IsChecked==true? "1" : "2";
            task.Show();
        }


        //流量短信提醒
        private void Image流量短信提醒_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            task.To = "10086212";
            // Uses the same recipient as the handler above but a different pair of bodies: "11"
            // when on and "12" when off.
            task.Body = toggleSwitchGPRSRemind.IsChecked==true ? "11" : "12";
            task.Show();
        }

        //流量包月套餐
        private void Image流量包月套餐_Tap(object sender, System.Windows.Input.GestureEventArgs e)
        {
            // The radio buttons are tested in order and the first checked one decides. If none is
            // checked, the tap sends nothing. The last two options use a different recipient and a
            // longer body.
            if (RadioBtn1.IsChecked==true)
            {
                task.To = "10086212";
                task.Body = "4";
                task.Show();
            }   
            else if (RadioBtn2.IsChecked == true)
            {
                task.To = "10086212";
                task.Body = "13";
                task.Show();
            }
            else if (RadioBtn3.IsChecked == true)
            {
                task.To = "10086212";
                task.Body = "5";
                task.Show();
            }
            else if (RadioBtn4.IsChecked == true)
            {
                task.To = "10086212";
                task.Body = "6";
                task.Show();
            }
            else if (RadioBtn5.IsChecked == true)
            {
            task.To = "10086";
            task.Body = "21207";
            task.Show();  
            }
            else if (RadioBtn6.IsChecked == true)
            {
                task.To = "10086";
                task.Body = "21208";
                task.Show();
            }  
        }



        //设置服务密码
        private void Button设置服务密码_Click(object sender, RoutedEventArgs e)
        {
            task.To = "100865";
            task.Body = "3";
            task.Show();
        }


        //修改服务密码
        private void Button修改服务密码_Click(object sender, RoutedEventArgs e)
        {
            // canvas1 serves both the modify and the reset dialog. The mode is recorded only by
            // which text box is enabled: here the old-password box is on and the ID box off.
            // BtnConfirm_Click reads that state back.
            TxtID.IsEnabled = false;
            TxtOldPassword.IsEnabled = true;
            canvas1.Visibility = System.Windows.Visibility.Visible;
 
        }



        //重置服务密码
        private void Button重置服务密码_Click(object sender, RoutedEventArgs e)
        {
            // Reset mode flips the two boxes, so the ID is typed instead of the old password.
            TxtID.IsEnabled = true;
            TxtOldPassword.IsEnabled = false;
            canvas1.Visibility = System.Windows.Visibility.Visible;
        }


        //解锁服务密码
        private void Button解锁服务密码_Click(object sender, RoutedEventArgs e)
        {
            task.To = "100865";
            task.Body = "4";
            task.Show();
        }



        //重置密码，修改密码 确定
        private void BtnConfirm_Click(object sender, RoutedEventArgs e)
        {  
            // Modify mode is detected by the enabled old-password box. With old "1234" and new
            // "5678", the body becomes "1234#5678#5678", with the new password written twice.
            if (TxtOldPassword.IsEnabled == true)
            {
                task.To = "10086501";
                task.Body = TxtOldPassword.Text + "#" + TxtNewPassword.Text + "#" + TxtNewPassword.Text;
                task.Show();
            }
            else if (TxtNewPassword.IsEnabled == true)
            {
                // Reached in reset mode, but it also requires TxtNewPassword to be enabled, which
                // no shown handler changes. With ID "A1" and new "5678", the body is
                // "A1#5678#5678".
                task.To = "10086502"; 
                task.Body = TxtID.Text + "#" + TxtNewPassword.Text + "#" + TxtNewPassword.Text;
                task.Show();
            }
            // Clearing runs whichever branch was taken, so typed passwords do not stay in the
            // boxes after the overlay closes.
            TxtID.Text = "";
            TxtNewPassword.Text = "";
            TxtOldPassword.Text = ""; 
            canvas1.Visibility = Visibility.Collapsed;
        }

        //重置密码，修改密码 取消
        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel clears the same three boxes as confirm, so the next open in either mode
            // starts blank.
            TxtID.Text = "";
            TxtNewPassword.Text = "";
            TxtOldPassword.Text = "";
            canvas1.Visibility = Visibility.Collapsed;
           
        }


        private void ApplicationBarMenuItemComment_Click(object sender, System.EventArgs e)
        {
            // A fresh launcher is created on each click; it opens the store's review page for this
            // app.
            Microsoft.Phone.Tasks.MarketplaceReviewTask Review = new Microsoft.Phone.Tasks.MarketplaceReviewTask();
            Review.Show();
            
        }


        // 意见、建议的回复
        private void ApplicationBarMenuItemFeedback_Click(object sender, System.EventArgs e)
        {
            // Opens an email draft with a fixed recipient and subject, leaving the body to the
            // user.
            Microsoft.Phone.Tasks.EmailComposeTask emailComposeTask = new Microsoft.Phone.Tasks.EmailComposeTask();
            emailComposeTask.To = "feedback@mail.example";
            emailComposeTask.Subject = "对10086短信营业厅的一些建议";
            emailComposeTask.Show();
            
        }

        //硬件返回键
        private void PhoneApplicationPage_BackKeyPress(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // While an overlay is open, Back closes it instead of leaving the page, because
            // setting e.Cancel stops the navigation. canvas1 is checked first, and the return
            // means one press closes at most one overlay.
            if (canvas1.Visibility == System.Windows.Visibility.Visible)
            {
                e.Cancel = true;
                TxtID.Text = "";
                TxtOldPassword.Text = "";
                TxtNewPassword.Text = "";
                canvas1.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }
            // If neither overlay is visible, e.Cancel stays false and Back performs its normal
            // navigation.
            if (canvas2.Visibility == System.Windows.Visibility.Visible)
            {
                e.Cancel = true;
                TxtPhoneNumber.Text = "";
                canvas2.Visibility = System.Windows.Visibility.Collapsed;
                return;
            }


        }
    }


}
