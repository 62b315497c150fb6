/*
 * Builds the PageDataDS for the monitor, network, user-management and system-maintenance pages
 * from a RecProperties. Each public builder creates its own dataset and adds rows by item ID; it
 * fills them through MakeComboData, MakeCheckBoxData, MakeByteArray, or MakeTextData paired with
 * MakeTextProp or MakeValueRange, or sets Value from direct GetValue reads. Several pages walk
 * small tables of kind and item pairs or compute item IDs from a loop index. The network alarm
 * page differs: it scans 16 slots and keeps only those flagged in use, so its lists are compacted.
 * Nothing is kept between calls except what the returned dataset holds.
 */
using System.Collections.Generic;

using Lorvolin.Bus.AdminConsole.AcCommon;
using Lorvolin.Bus.AdminConsole.AcDocument;

namespace Lorvolin.Bus.AdminConsole.PropEditorNV
{
    /// <summary>
    /// PropEditorNVのModelクラス: the data builders of the Monitor, Network, User and Maintenance tabs.
    /// </summary>
    public partial class PropEditorNVMainModel
    {
        #region モニター

        /// <summary>
        /// メインモニターページのデータ
        /// </summary>
        public PageDataDS GetPageData_PageMonitorMainMonitorView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            MakeComboData(GetKind_RECEvtntMainMoniSpotNv3(), AddPageDataRow(pageDataDS, 124), recProp, false);    // 動き検知時spot表示
            // The loop index i runs from 0 to 3, giving items 126 to 129, and is passed as the
            // element index of kind 764.
            for (int i = 0; i < 4; i++)
            {
                MakeCheckBoxData(764, AddPageDataRow(pageDataDS, 126 + i), recProp, true, i);               // 分割画面 1/4/9/16
            }
            MakeComboData(763, AddPageDataRow(pageDataDS, 130), recProp, false);                            // 起動時の分割
            return pageDataDS;
        }

        /// <summary>
        /// ライブシーケンスページのデータ
        /// </summary>
        public PageDataDS GetPageData_PageMonitorLiveSequenceView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            // On this page and the next two, the item ID and the property kind share the same
            // number (881, 882, 883).
            MakeComboData(881, AddPageDataRow(pageDataDS, 881), recProp, false);    // シーケンス切替時間
            return pageDataDS;
        }

        /// <summary>
        /// サブモニターページのデータ
        /// </summary>
        public PageDataDS GetPageData_PageMonitorSubMonitorView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            MakeCheckBoxData(882, AddPageDataRow(pageDataDS, 882), recProp, true);  // サブモニター出力
            return pageDataDS;
        }

        /// <summary>
        /// モニター詳細設定ページのデータ
        /// </summary>
        public PageDataDS GetPageData_PageMonitorAdvancedView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            MakeCheckBoxData(883, AddPageDataRow(pageDataDS, 883), recProp, true);  // カメラタイトル表示
            return pageDataDS;
        }

        #endregion

        #region ネットワーク

        /// <summary>
        /// ネットワーク基本ページのデータ
        /// </summary>
        public PageDataDS GetPageData_PageNetworkBaseView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            // The row gets its data from MakeByteArray rather than from text.
            MakeByteArray(651, AddPageDataRow(pageDataDS, 880), recProp);           // 本体IPアドレス
            MakeComboData(652, AddPageDataRow(pageDataDS, 275), recProp, false);    // DHCP (bool kind as 0/1)
            MakeComboData(653, AddPageDataRow(pageDataDS, 277), recProp, false);    // UPnP
            PageDataDS.PageDataDTRow row = AddPageDataRow(pageDataDS, 278);          // HTTPポート
            // Numeric text entry: the text and its allowed range come from the same kind, 654. The
            // pattern recurs on the later pages.
            MakeTextData(654, row, recProp, false);
            MakeValueRange(654, row, recProp);
            MakeComboData(655, AddPageDataRow(pageDataDS, 280), recProp, false);    // リモートアクセス
            return pageDataDS;
        }

        /// <summary>
        /// DDNSページのデータ
        /// </summary>
        public PageDataDS GetPageData_PageNetworkDDNSView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            PageDataDS.PageDataDTRow row = AddPageDataRow(pageDataDS, 276);          // DDNSサーバー
            // The server text and its text properties both come from kind 676.
            MakeTextData(676, row, recProp, true);
            MakeTextProp(676, row, recProp);
            return pageDataDS;
        }

        /// <summary>
        /// メール送信ページのデータ
        /// </summary>
        public PageDataDS GetPageData_PageNetworkMailView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            MakeComboData(578, AddPageDataRow(pageDataDS, 191), recProp, false);    // メール通知
            // The four destination flags are read by index 0 to 3 through the bool overload of
            // GetValue, then stored as a List<bool>.
            List<bool> destinations = new List<bool>();                             // 送信先 1-4
            for (int i = 0; i < 4; i++)
            {
                bool flag = false;
                recProp.GetValue(586, i, ref flag);
                destinations.Add(flag);
            }
            AddPageDataRow(pageDataDS, 193).Value = destinations;
            // The array order sets the mapping: 580 goes to item 195, 579 to 196, and from 581 to
            // 585 they go to items 197 to 201 in turn.
            int[] kinds = { 580, 579, 581, 582, 583, 584, 585 };                    // 通知する事象 (items 195-201)
            for (int i = 0; i < kinds.Length; i++)
            {
                MakeCheckBoxData(kinds[i], AddPageDataRow(pageDataDS, 195 + i), recProp, true);
            }
            PageDataDS.PageDataDTRow row = AddPageDataRow(pageDataDS, 202);         // SMTPポート
            MakeTextData(837, row, recProp, false);
            MakeValueRange(837, row, recProp);
            MakeComboData(838, AddPageDataRow(pageDataDS, 203), recProp, false);    // 認証方式
            return pageDataDS;
        }

        /// <summary>
        /// ネットワークアラーム出力ページのデータ: only the destinations in use (672), as
        /// SetRecProperties packs the lists it gets into the first of the 16 slots.
        /// </summary>
        public PageDataDS GetPageData_PageNetworkAlmView(RecProperties recProp)
        {
            // These four parallel lists grow together, one entry per slot in use, so they always
            // have the same length.
            List<string> addresses = new List<string>();
            List<string> ports = new List<string>();
            List<int> users = new List<int>();
            List<int> passes = new List<int>();
            // Slots not in use are skipped, so list position n is the nth slot in use, not slot n.
            // If slots 0 and 5 are in use, each list gets two entries and the second comes from
            // slot 5.
            for (int i = 0; i < 16; i++)
            {
                bool used = false;
                recProp.GetValue(672, i, ref used);
                if (used)
                {
                    // The variables text and number are fresh for each slot in use; text is then
                    // used for both 670 and 671, and number for both 673 and 674.
                    string text = string.Empty;
                    int number = 0;
                    recProp.GetValue(670, i, ref text);
                    addresses.Add(text);
                    recProp.GetValue(671, i, ref text);
                    ports.Add(text);
                    recProp.GetValue(673, i, ref number);
                    users.Add(number);
                    recProp.GetValue(674, i, ref number);
                    passes.Add(number);
                }
            }
            // The dataset is only created once the scan is done; rows 303 to 306 take the
            // compacted lists.
            PageDataDS pageDataDS = new PageDataDS();
            PageDataDS.PageDataDTRow row = AddPageDataRow(pageDataDS, 303);         // 送信先アドレス
            row.Value = addresses;
            MakeTextProp(670, row, recProp);
            row = AddPageDataRow(pageDataDS, 304);                                  // ポート
            row.Value = ports;
            MakeTextProp(671, row, recProp);
            row = AddPageDataRow(pageDataDS, 305);                                  // ユーザー
            row.Value = users;
            // The user and password rows hold int lists, so they get a value range instead of text
            // properties.
            MakeValueRange(673, row, recProp);
            row = AddPageDataRow(pageDataDS, 306);                                  // パスワード
            row.Value = passes;
            MakeValueRange(674, row, recProp);
            return pageDataDS;
        }

        /// <summary>
        /// NTPページのデータ (server 0)
        /// </summary>
        public PageDataDS GetPageData_PageNetworkNTPView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            PageDataDS.PageDataDTRow row = AddPageDataRow(pageDataDS, 311);          // NTPサーバーアドレス
            // The final 0 picks the element at index 0 of each NTP kind, so only the first server
            // is shown.
            MakeTextData(665, row, recProp, true, 0);
            MakeTextProp(665, row, recProp);
            row = AddPageDataRow(pageDataDS, 312);                                  // サーバー名
            MakeTextData(666, row, recProp, true, 0);
            MakeTextProp(666, row, recProp);
            // Here false fills the fifth parameter so that index 0 can be passed as the sixth.
            MakeComboData(668, AddPageDataRow(pageDataDS, 315), recProp, false, false, 0);  // 同期間隔
            row = AddPageDataRow(pageDataDS, 316);                                  // ポート
            MakeTextData(669, row, recProp, false, 0);
            MakeValueRange(669, row, recProp);
            return pageDataDS;
        }

        #endregion

        #region ユーザー管理・メンテナンス

        /// <summary>
        /// ユーザー管理基本ページのデータ
        /// </summary>
        public PageDataDS GetPageData_PageUserBaseView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            MakeComboData(604, AddPageDataRow(pageDataDS, 224), recProp, false);    // 自動ログイン
            MakeComboData(612, AddPageDataRow(pageDataDS, 227), recProp, false);    // 自動ログアウト
            MakeComboData(616, AddPageDataRow(pageDataDS, 229), recProp, false);    // 自動ログイン時のレベル
            // Each pair is {kind, item}: 619 goes to 232, 620 to 234 and 621 to 238. The loop
            // gives each one text data plus a value range.
            int[,] numbers = { { 619, 232 }, { 620, 234 }, { 621, 238 } };           // ロックまでの失敗回数, ロック時間, パスワード有効期間
            for (int i = 0; i < numbers.GetLength(0); i++)
            {
                PageDataDS.PageDataDTRow row = AddPageDataRow(pageDataDS, numbers[i, 1]);
                MakeTextData(numbers[i, 0], row, recProp, false);
                MakeValueRange(numbers[i, 0], row, recProp);
            }
            MakeComboData(630, AddPageDataRow(pageDataDS, 253), recProp, false);    // 複数ログイン
            MakeComboData(631, AddPageDataRow(pageDataDS, 254), recProp, false);    // ログイン履歴
            MakeComboData(633, AddPageDataRow(pageDataDS, 265), recProp, false);    // コメント表示 (bool kind as 0/1)
            // k from 0 to 6 maps kinds 657 to 663 onto items 287 to 293. Each row holds a bool
            // array of four, indexed by level.
            for (int k = 0; k < 7; k++)                                             // レベルごとの操作権限 (items 287-293)
            {
                bool[] flags = new bool[4];
                for (int i = 0; i < 4; i++)
                {
                    recProp.GetValue(657 + k, i, ref flags[i]);
                }
                AddPageDataRow(pageDataDS, 287 + k).Value = flags;
            }
            // A two-dimensional grid indexed by [level, camera] and read from kind 664; row 295
            // holds the whole bool[4, RecCamNum] array.
            bool[,] cameras = new bool[4, Define.RecCamNum];                        // レベルごとの表示カメラ
            for (int i = 0; i < 4; i++)
            {
                for (int j = 0; j < Define.RecCamNum; j++)
                {
                    recProp.GetValue(664, i, j, ref cameras[i, j]);
                }
            }
            AddPageDataRow(pageDataDS, 295).Value = cameras;
            return pageDataDS;
        }

        /// <summary>
        /// ユーザー登録ページのデータ: users 2 to 7, the nicknames and the comment position.
        /// </summary>
        public PageDataDS GetPageData_PageUserEntryView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            // Each pair is {item, kind}: 233 goes to 623, 235 to 624, 236 to 625 and 237 to 626.
            int[,] users = { { 233, 623 }, { 235, 624 }, { 236, 625 }, { 237, 626 } };   // ユーザー名2, パスワード2, ユーザー名3, パスワード3
            for (int i = 0; i < users.GetLength(0); i++)
            {
                PageDataDS.PageDataDTRow row = AddPageDataRow(pageDataDS, users[i, 0]);
                MakeTextData(users[i, 1], row, recProp, true);
                MakeTextProp(users[i, 1], row, recProp);
            }
            for (int i = 0; i < 4; i++)                                             // ユーザー4-7: 名前, レベル, 優先度
            {
                // User i uses items 240 + 3i, 241 + 3i and 242 + 3i. For i = 2 these are 246, 247
                // and 248, read from kinds 627, 628 and 629 at index 2.
                PageDataDS.PageDataDTRow row = AddPageDataRow(pageDataDS, 240 + i * 3);
                MakeTextData(627, row, recProp, true, i);
                MakeTextProp(627, row, recProp);
                MakeComboData(628, AddPageDataRow(pageDataDS, 241 + i * 3), recProp, false, false, i);
                row = AddPageDataRow(pageDataDS, 242 + i * 3);
                MakeTextData(629, row, recProp, false, i);
                MakeValueRange(629, row, recProp);
            }
            // Items 256 to 263 read kind 632 at indexes 0 to 7.
            for (int i = 0; i < 8; i++)                                             // ニックネーム1-8
            {
                PageDataDS.PageDataDTRow row = AddPageDataRow(pageDataDS, 256 + i);
                MakeTextData(632, row, recProp, true, i);
                MakeTextProp(632, row, recProp);
            }
            // Items 266 and 267 read kinds 634 and 635, each as a whole value with no index.
            for (int i = 0; i < 2; i++)                                             // コメント表示位置X, Y
            {
                PageDataDS.PageDataDTRow row = AddPageDataRow(pageDataDS, 266 + i);
                MakeTextData(634 + i, row, recProp, true);
                MakeTextProp(634 + i, row, recProp);
            }
            return pageDataDS;
        }

        /// <summary>
        /// 管理者設定ページのデータ: user 1 (the administrator) and the network start-up accounts.
        /// </summary>
        public PageDataDS GetPageData_PageUserAdminSetupView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            // Each pair is {item, kind}. The first two kinds come from KindAdminUser and
            // KindAdminPass; the rest are fixed numbers, and every pair gets text data plus text
            // properties.
            int[,] items = { { 228, KindAdminUser }, { 231, KindAdminPass }, { 269, 636 }, { 270, 638 }, { 271, 639 }, { 272, 637 } };
            for (int i = 0; i < items.GetLength(0); i++)
            {
                PageDataDS.PageDataDTRow row = AddPageDataRow(pageDataDS, items[i, 0]);
                MakeTextData(items[i, 1], row, recProp, true);
                MakeTextProp(items[i, 1], row, recProp);
            }
            return pageDataDS;
        }

        /// <summary>
        /// システム管理ページのデータ
        /// </summary>
        public PageDataDS GetPageData_PageSystemManageView(RecProperties recProp)
        {
            PageDataDS pageDataDS = new PageDataDS();
            // The day count is numeric text, with its range taken from kind 682.
            PageDataDS.PageDataDTRow row = AddPageDataRow(pageDataDS, 320);         // 自動削除（日）
            MakeTextData(682, row, recProp, false);
            MakeValueRange(682, row, recProp);
            MakeComboData(681, AddPageDataRow(pageDataDS, 321), recProp, false);    // HDDフル時の動作
            MakeComboData(683, AddPageDataRow(pageDataDS, 322), recProp, false);    // 起動時HDDチェック
            MakeComboData(684, AddPageDataRow(pageDataDS, 323), recProp, false);    // 自動再起動
            row = AddPageDataRow(pageDataDS, 324);                                  // 自動再起動時刻
            // The restart time uses the same text-plus-range pattern, with kind 685.
            MakeTextData(685, row, recProp, false);
            MakeValueRange(685, row, recProp);
            MakeComboData(687, AddPageDataRow(pageDataDS, 325), recProp, false);    // 保守ログ (bool kind as 0/1)
            return pageDataDS;
        }

        #endregion
    }
}
