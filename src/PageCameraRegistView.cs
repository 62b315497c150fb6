/*
 * Edits the registered cameras, one line a camera, using the grid base with editable cells.
 * Choosing a model raises EidPAGECAMREG_CAM_COMBOCHANGED with the channel, and GetSelectCamIndex,
 * ChangeCompressItem and SetMicrophoneMode let the handler read that choice and refill that line's
 * compression choices and microphone text. A changed address, user, password or port text raises
 * its event from CheckEvents; the handler reads CheckString and answers in ResultBool.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// カメラ登録編集ページ (shown in a SubWindowView): one line a camera.
    /// </summary>
    public class PageCameraRegistView : PageCameraGridView
    {
        #region 定義

        /// <summary>列: 機種, 圧縮方式, マイク型, IPアドレス, ユーザー名, パスワード, HTTPポート, RTSPポート</summary>
        public const int ColModel = 1, ColCompression = 2, ColMicrophone = 3, ColAddress = 4, ColUser = 5, ColPassword = 6, ColHttpPort = 7, ColRtspPort = 8;

        /// <summary>マイク型カメラの表示文言</summary>
        public const int WordMicrophone = 5400500;

        /// <summary>入力チェックのイベント (column → event)</summary>
        private static readonly Dictionary<int, PropEditorNVMainView.EventIds> CheckEvents = new Dictionary<int, PropEditorNVMainView.EventIds>
        {
            { ColAddress, PropEditorNVMainView.EventIds.EidPAGECAMREG_BTN_CAM_IPADDRESS_CHANGED },
            { ColUser, PropEditorNVMainView.EventIds.EidPAGECAMREG_BTN_CAM_USERNAME_CHANGED },
            { ColPassword, PropEditorNVMainView.EventIds.EidPAGECAMREG_BTN_CAM_PASSWORD_CHANGED },
            { ColHttpPort, PropEditorNVMainView.EventIds.EidPAGECAMREG_TEXT_CAM_HTTPPORTNUM_CHANGED },
            { ColRtspPort, PropEditorNVMainView.EventIds.EidPAGECAMREG_TEXT_CAM_RTSPPORTNUM_CHANGED },
        };

        #endregion

        /// <summary>チェックする入力文字列</summary>
        public string CheckString { get; private set; } = string.Empty;

        /// <summary>
        /// Column 0 holds the camera number and columns 1 to 8 match the Col constants; the null
        /// open event gives editable cells and no button.
        /// </summary>
        public PageCameraRegistView()
            : base(new[] { 2000129, 5410010, 5410011, 5410012, 5410013, 5410014, 5410015, 5410016, 5410017 }, new[] { 70, 110, 90, 80, 110, 90, 90, 60, 60 }, null)
        {
        }

        /// <summary>
        /// データを表示する (passwords masked)
        /// </summary>
        public override void SetPageData(PageDataDS pageData)
        {
            // The base call rebuilds every cell, so the password masking below has to be redone on
            // each call.
            base.SetPageData(pageData);
            // The password cell is cast to TextBox, so that row needs TextProp (or an int value)
            // and no SelectedRange; otherwise CreateCell makes a label or combo box.
            foreach (int channel in GetChannels())
            {
                ((TextBox)GetCell(channel, ColPassword)).PasswordChar = '*';
            }
        }

        /// <summary>
        /// 入力された登録カメラ: one a camera, in camera order
        /// </summary>
        public List<RegistCameraData> GetInputCameraData()
        {
            // Lines come in channel order from GetChannels. A combo box gives its item's value,
            // and a port text that is not a number gives the row's first value. The address, user
            // and password give their texts.
            return GetChannels().Select(channel => new RegistCameraData
            {
                Index = (int)GetCellValue(channel, ColModel),
                Compression = (int)GetCellValue(channel, ColCompression),
                Address = (string)GetCellValue(channel, ColAddress),
                UserName = (string)GetCellValue(channel, ColUser),
                Password = (string)GetCellValue(channel, ColPassword),
                PortNo = (int)GetCellValue(channel, ColHttpPort),
                RtspPortNo = (int)GetCellValue(channel, ColRtspPort),
            }).ToList();
        }

        /// <summary>
        /// 選択された機種の機種選択リストのインデックス
        /// </summary>
        /// <param name="channel">カメラ (the ResultInt of EidPAGECAMREG_CAM_COMBOCHANGED)</param>
        public int GetSelectCamIndex(int channel)
        {
            return (int)GetCellValue(channel, ColModel);
        }

        /// <summary>
        /// 圧縮方式の選択肢を入替える
        /// </summary>
        public void ChangeCompressItem(int channel, PageDataDS.PageDataDTRow row)
        {
            // Keeps the current choice if it is offered, else the highest value below it, else the
            // first: a current value of 3 among choices 1, 2 and 4 gives 2.
            ReplaceChoices(channel, ColCompression, row.SelectedRange);
        }

        /// <summary>
        /// マイク型カメラの表示
        /// </summary>
        public void SetMicrophoneMode(int channel, bool isMicrophone)
        {
            GetCell(channel, ColMicrophone).Text = isMicrophone ? SharedInstance.Wording.GetWord(WordMicrophone) : string.Empty;
        }

        /// <summary>
        /// 機種の変更: the controller refills compression and microphone form
        /// </summary>
        protected override void OnCellChanged(int channel, int column)
        {
            // Only the model column raises an event; compression changes, including those
            // ReplaceChoices makes, do nothing here.
            if (column == ColModel)
            {
                RaisePageBaseViewEvent(new PropEditorNVEventArgs { EventID = (int)PropEditorNVMainView.EventIds.EidPAGECAMREG_CAM_COMBOCHANGED, ResultInt = channel });
            }
        }

        /// <summary>
        /// 入力チェック by the controller (it shows the message)
        /// </summary>
        protected override bool CheckCell(int channel, int column, string text)
        {
            PropEditorNVMainView.EventIds eventId;
            if (!CheckEvents.TryGetValue(column, out eventId))
            {
                return true;
            }
            // Set before the event so the handler can read the new text while the text box still
            // waits on the result.
            CheckString = text;
            PropEditorNVEventArgs args = new PropEditorNVEventArgs { EventID = (int)eventId };
            RaisePageBaseViewEvent(args);
            // The handler's ResultBool decides: false makes the base put back the last accepted
            // text.
            return args.ResultBool;
        }
    }
}
