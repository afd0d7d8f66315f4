/*
 * Prepares the lists and selection state that a sub-form screen reads, choosing the work by the
 * current type_. Most branches filter the apdat_ and udat_ data arrays by fields such as state_,
 * charaType_, playInfo_ or flag bits into the Vector fields GuestList, GuestParamList, ReserveList
 * or arys. Many then order them in place with the same exchange sort built on SetElementAt. Some
 * types hand off to shared Init_* helpers, and several fire a one-time event checked through
 * CheckAlreadyEvent. When a required list comes out empty, some branches fire an event or push a
 * dialog and return Pop() instead of true. The caller must set type_ and the inputs a branch reads
 * (value1_, value2_, guestData_, gameMachine_, spCornerData_) before calling.
 */
using System;
using java.lang;
using java.util;
using kairo.unity.form;
using kairo.unity.util;
using data;
using game;
using main;
using cfg;

namespace form {
    public partial class SubForm : MyFormBase {
        /// <summary>
        /// Returns true when the screen for type_ is ready. Branches that find nothing to show
        /// return the result of Pop() instead, after any message or event they raise.
        /// </summary>
        public bool InitGameRoomToReport() {
            if (type_ == TYPE_GAMEROOM2_TOP) {
                // The activity candidate list is filled only while it is empty, so re-entering
                // this screen keeps the earlier pick. A non-empty list leads to the tutorial check
                // instead.
                if (udat_.activityCapList_.Size() == 0) {
                    Vector vec = new Vector();
                    // Upper bound on how many guests the activity list is filled to.
                    int eventInCnt = 7;
                    //モブ客をすべて配列
                    for (int i=0; i<apdat_.guestData_.Length; i++) {
                        GuestData gdat2 = apdat_.guestData_[i];
                        // Only guests with state_ 1 and charaType_ 0 qualify as candidates.
                        if(gdat2.state_!=1 || gdat2.charaType_!=0) continue;
                        vec.AddElement(gdat2);
                    }
                    //シャッフル
                    for (int i=0; i<vec.Size(); i++) {
                        GuestData gdat_1 = (GuestData)vec.ElementAt(i);
                        // For each position i, the element is swapped with the one at the index
                        // Random gives for the vector size. A draw equal to i is skipped because
                        // the swap would change nothing.
                        int rand = game.GameUtil.Random(vec.Size());
                        if(rand == i) continue;
                        vec.SetElementAt((GuestData)vec.ElementAt(rand), i);
                        vec.SetElementAt(gdat_1, rand);
                    }
                    // count sets how many shuffled guests are copied, and the loop below reads
                    // vec.ElementAt(i) for every i below count, so count must not exceed
                    // vec.Size().
                    int count = main.AppData.ClampMax(vec.Size(), eventInCnt);
                    for (int i=0; i<count; i++) {
                        GuestData gdat_2 = (GuestData)vec.ElementAt(i);
                        udat_.activityCapList_.AddElement(gdat_2);
                    }
                    //人数バリエーション不足分はヒーロー君を追加
                    if (udat_.activityCapList_.Size() < eventInCnt) {
                        GuestData gdat4 = GuestData.GetHeroData(0);
                        udat_.activityCapList_.Add(gdat4);
                    }
                }
                else {
                    //チュートリアル用
                    if (!apdat_.CheckAlreadyEvent(135)) {
                        bool b1 = false;
                        for (int i=0; i<apdat_.guestData_.Length; i++) {
                            GuestData gdat1 = apdat_.guestData_[i];
                            //未参加のNPCがいないかチェック
                            if (gdat1.state_ == 1 && gdat1.charaType_ == 0 && !gdat1.isJoinGameRoom_) {
                                b1 = true;
                                // One unjoined guest is enough to fire the event, so the scan
                                // stops at the first match.
                                break;
                            }
                        }
                        if (b1) {
                            apdat_.ExecEvent(135, null, null);
                        }
                    }
                }
            }
            else if (type_ == TYPE_GAMEROOM2_SELE_GAME) {
                //遊園地Top機種選択
                Init_gameSelectCommon(type_);
            }
            else if (type_ == TYPE_GAMEROOM2_SELE_GUESTADD || type_ == TYPE_GAMEROOM2_SELE_GUEST) {
                Init_guestSelectCommon(type_);
            }
            else if (type_ == TYPE_GAMEROOM2_FINISH) {
                Init_eventCommon(type_);
                apdat_.PlayBgm(4);
            }
            else if (type_ == TYPE_GAMEROOM2_FINISH_BONUS) {
                Init_guestSelectCommon(type_);
            }
            else if (type_ == TYPE_INFO_GAMELIST) {
                // GuestList holds every guest with state_ 1, in array order.
                GuestList = new Vector();
                for (int i=0; i<apdat_.guestData_.Length; i++) {
                    GuestData gdat1 = apdat_.guestData_[i];
                    if(gdat1.state_!=1) continue;
                    GuestList.AddElement(gdat1);
                }

                // GuestParamList takes every base game entry with no filter, so its indices line
                // up with apdat_.baseGameData_.
                GuestParamList = new Vector();
                for (int i=0; i<apdat_.baseGameData_.Length; i++) {
                    BaseGameData bgdat1 = apdat_.baseGameData_[i];
                    GuestParamList.AddElement(bgdat1);
                }
            }
            else if (type_ == TYPE_INFO_ITEM) {
                //ゲーム機選択
                GuestList = new Vector();
                for (int i=0; i<apdat_.itemData_.Length; i++) {
                    ItemData idat1 = apdat_.itemData_[i];
                    // Items whose flag_ passes BitUtil.Check with 4 are left out. Of the rest,
                    // only items with a positive haveNum_ are listed.
                    if (BitUtil.Check(idat1.flag_, 4)) continue;
                    if(idat1.haveNum_>0) GuestList.AddElement(idat1);
                }
                // With nothing to list, event 12 runs and the form pops instead of opening an
                // empty screen.
                if(GuestList.Size()==0) {
                    apdat_.ExecEvent(12, null, null);
                    return Pop();
                }
            }
            //テナント機種設置
            else if (type_ == TYPE_INFO_GAMEMACHINE_NEW) {
                // Five tab lists are built from the same machine list. Tabs 0 and 1 take every
                // machine, and tabs 2, 3 and 4 take machines whose playHow_ is 0, 2 and 4. One
                // machine object can therefore sit in several tabs.
                arys = new Vector[5];
                for (int i=0; i<arys.Length; i++) {
                    arys[i] = new Vector();
                    //機種指定なし クレーンゲーム はすべてOK
                    if (i==0 || i==1) {
                        for (int j=0; j<udat_.gameMachineList_.Size(); j++) {
                            GameMachine gmac1 = (GameMachine)udat_.gameMachineList_.ElementAt(j);
                            arys[i].AddElement(gmac1);
                        }
                    }
                    else if (i==2) {
                        //ボーリング
                        for (int j=0; j<udat_.gameMachineList_.Size(); j++) {
                            GameMachine gmac1 = (GameMachine)udat_.gameMachineList_.ElementAt(j);
                            BaseGameData bgdat2 = gmac1.GetBaseGameData();
                            if (bgdat2.playHow_ == 0) {
                                arys[i].AddElement(gmac1);
                            }
                        }
                    }
                    else if (i==3) {
                        //エアホッケー
                        for (int j=0; j<udat_.gameMachineList_.Size(); j++) {
                            GameMachine gmac1 = (GameMachine)udat_.gameMachineList_.ElementAt(j);
                            BaseGameData bgdat2 = gmac1.GetBaseGameData();
                            if (bgdat2.playHow_ == 2) {
                                arys[i].AddElement(gmac1);
                            }
                        }
                    }
                    else if (i==4) {
                        for (int j=0; j<udat_.gameMachineList_.Size(); j++) {
                            GameMachine gmac1 = (GameMachine)udat_.gameMachineList_.ElementAt(j);
                            BaseGameData bgdat2 = gmac1.GetBaseGameData();
                            if (bgdat2.playHow_ == 4) {
                                arys[i].AddElement(gmac1);
                            }
                        }
                    }
                }
                //ソートする
                for (int i=0; i<arys.Length; i++)
                {
                    Vector machines = arys[i];
                    // This exchange sort fixes one position k at a time. It scans from the end
                    // down to k+1 and swaps whenever a later machine has a smaller id_, so the
                    // list ends in ascending id_ order. Tracing ids [5,2,7]: at k=0, 2<5 swaps to
                    // [2,5,7]; at k=1, 7<5 fails, so nothing moves. An empty list gives a bound of
                    // -1 and the loop does not run.
                    for (int k=0; k<machines.Size()-1; k++)
                    {
                        for (int j=machines.Size()-1; j>k; j--)
                        {
                            // The element at k is re-read on every inner step because an earlier
                            // swap in this pass may have replaced it.
                            GameMachine gmac1 = (GameMachine)machines.ElementAt(k);
                            GameMachine gmac2 = (GameMachine)machines.ElementAt(j);
                            if (gmac2.GetBaseGameData().id_ < gmac1.GetBaseGameData().id_) {
                                machines.SetElementAt(gmac2, k);
                                machines.SetElementAt(gmac1, j);
                            }
                        }
                    }
                }
            }
            //テナント機種移設場所選択
            else if (type_ == TYPE_INFO_GAMEMACHINE_SETUP) {
                GuestList = new Vector();
                for (int i=0; i<udat_.gameMachineList_.Size(); i++) {
                    GameMachine gmac1 = (GameMachine)udat_.gameMachineList_.ElementAt(i);
                    BaseGameData bgdat1 = gmac1.GetBaseGameData();
                    // A machine is listed only if its playInfo_ is 1 and its playHow_ is one of 0,
                    // 2 or 4.
                    if(bgdat1.playInfo_ != 1) continue;
                    if(bgdat1.playHow_==0 || bgdat1.playHow_==2 || bgdat1.playHow_==4) {
                        GuestList.AddElement(gmac1);
                    }
                }
                //ソートする
                for (int i=0; i<GuestList.Size()-1; i++)
                {
                    for (int j=GuestList.Size()-1; j>i; j--)
                    {
                        GameMachine gmac1 = (GameMachine)GuestList.ElementAt(i);
                        GameMachine gmac2 = (GameMachine)GuestList.ElementAt(j);
                        if (gmac2.GetBaseGameData().id_ < gmac1.GetBaseGameData().id_) {
                            GuestList.SetElementAt(gmac2, i);
                            GuestList.SetElementAt(gmac1, j);
                        }
                    }
                }

                //選択アイテムの機種は選択状態にする
                if (gameMachine_!=null) {
                    // The current machine is matched by uid_, not by reference. select_ is moved
                    // to its row and scrollValue_ is adjusted so that row lies in the five-row
                    // window.
                    for (int i=0; i<GuestList.Size(); i++) {
                        GameMachine gmac1 = (GameMachine)GuestList.ElementAt(i);
                        if (gameMachine_.uid_ == gmac1.uid_) {
                            select_ = i;
                            int drawCnt = 5;
                            // Trace: with select_ 8 and scrollValue_ 0, the first test fails and
                            // the second gives 0+5<=8, so scrollValue_ becomes 8-5+1 = 4 and rows
                            // 4 to 8 show. With select_ 2 and scrollValue_ 4, only the first test
                            // moves scrollValue_ to 2.
                            if (scrollValue_ > select_) scrollValue_ = select_;
                            if (scrollValue_ + drawCnt <= select_) scrollValue_ = (select_-drawCnt) + 1;
                            break;
                        }
                    }
                }

                // When no uid_ matches, select_ keeps the value it already had, and it indexes
                // GuestList on the next lines, so it must be below the list size.
                if(GuestList.Size()==0) {
                    Push(MakeDialog("无游戏机"));
                    return Pop();
                }
                GameMachine gmac3 = (GameMachine)GuestList.ElementAt(select_);
                // value1_ starts as the difficulty of the machine under the cursor.
                value1_ = gmac3.gameDifficult_;

                //はじめてゲーム機置き場を見た
                if (!apdat_.CheckAlreadyEvent(35)) {
                    apdat_.ExecEvent(35, null, null);
                }
            }
            //テナント機種難易度変更
            else if (type_ == TYPE_INFO_GAMEMACHINE_SETUP_BUNCH) {
                // The current setting and its starting copy both begin at 2 in a fresh work array.
                workI_ = new int[WORKI_SETTING_MAX];
                workI_[WORKI_SETTING_VALUE] = 2;
                workI_[WORKI_SETTING_VALUE_INIT] = 2;
            }
            //テナント専門コーナー設置
            else if (type_ == TYPE_INFO_SPCORNER_TOP)
            {
                GuestList = new Vector();
                for (int i=0; i<apdat_.spCornerData_.Length; i++) {
                    SpCornerData spcdat1 = apdat_.spCornerData_[i];
                    // Corners whose flag_ passes BitUtil.Check with 2 are skipped. Of the rest,
                    // only those with state_ 1 are listed.
                    if(BitUtil.Check(spcdat1.flag_, 2)) continue;
                    if(spcdat1.state_==1)
                        GuestList.AddElement(spcdat1);
                }
                // An empty corner list pushes a message dialog and pops, so the two static setup
                // calls below run only when there is something to show.
                if(GuestList.Size()==0) {
                    Push(MakeDialog("无专门性楼层"));
                    return Pop();
                }
                // Both static setup calls run after the list is complete, and each corner branch
                // below makes them in this same order.
                SpCornerData.SetBuildable();
                SpCornerData.SetDepartSpFloorInfo();
            }
            //テナント専門コーナー移設場所選択
            else if (type_ == TYPE_INFO_SPCORNER_DICTIONARY) {
                GuestList = new Vector();
                for (int i=0; i<apdat_.spCornerData_.Length; i++) {
                    SpCornerData spcdat1 = apdat_.spCornerData_[i];
                    if(BitUtil.Check(spcdat1.flag_, 2)) continue;
                    if(spcdat1.state_==1)
                        GuestList.AddElement(spcdat1);
                }
                if(GuestList.Size()==0) {
                    Push(MakeDialog("无专门性楼层"));
                    return Pop();
                }
                SpCornerData.SetBuildable();
                SpCornerData.SetDepartSpFloorInfo();
                //選択してた専門コーナーは選択状態にする
                if (spCornerData_!=null) {
                    // page_ becomes the position of the previously chosen corner within the
                    // freshly built list.
                    page_ = GuestList.IndexOf(spCornerData_);
                }
            }
            //テナント専門コーナー移設場所選択-強制移動
            else if (type_ == TYPE_INFO_SPCORNER_CONFIRM)
            {
                GuestList = new Vector();
                // The list holds just the corner at index value1_, so value1_ must be a valid
                // index into spCornerData_.
                GuestList.AddElement(apdat_.spCornerData_[value1_]);
                if(GuestList.Size()==0) {
                    Push(MakeDialog("无专门性楼层"));
                    return Pop();
                }
                SpCornerData.SetBuildable();
                SpCornerData.SetDepartSpFloorInfo();
            }
            //テナント専門コーナー数変更-入れ替え
            else if (type_ == TYPE_INFO_SPCORNER_DISCOVER) {
                GuestList = new Vector();
                // The list holds only the corner already set in spCornerData_.
                GuestList.AddElement(spCornerData_);
                if(GuestList.Size()==0) {
                    Push(MakeDialog("无专门性楼层"));
                    return Pop();
                }
                SpCornerData.SetBuildable();
                SpCornerData.SetDepartSpFloorInfo();
            }
            //店員フォームの送信先を選択
            else if (type_ == TYPE_MANYAPPEAHUMAN) {
                GuestList = new Vector();
                // value1_ is read here as an index into the guest array.
                GuestList.AddElement(apdat_.guestData_[value1_]);
            }
            //イベントAラベル登場チェック
            else if (type_ == TYPE_GETGUEST_CAP_FINISH) {
                GuestList = new Vector();
                int cap1 = value1_;
                for (int i=0; i<apdat_.guestData_.Length; i++) {
                    GuestData gdat1 = apdat_.guestData_[i];
                    // A guest whose first appearActGroup_ entry is -1 never matches, and the rest
                    // match only when that entry equals the group in value1_.
                    if(gdat1.appearActGroup_[0]==-1) continue;
                    if(gdat1.appearActGroup_[0]==cap1) {
                        GuestList.AddElement(gdat1);
                    }
                }

                //順番で並び替え
                for (int i=0; i<GuestList.Size()-1; i++) {
                    for (int j=GuestList.Size()-1; j>i; j--) {
                        GuestData gdat1 = (GuestData)GuestList.ElementAt(i);
                        GuestData gdat2 = (GuestData)GuestList.ElementAt(j);
                        if (gdat2.appearActGroup_[1] < gdat1.appearActGroup_[1]) {
                            GuestList.SetElementAt(gdat2, i);
                            GuestList.SetElementAt(gdat1, j);
                        }
                    }
                }
                // With no guest in the group, the form pops before any animation is set up.
                if (GuestList.Size() == 0) return Pop();
                //アニメ初期化
                Init_anime(type_);
            }
            //プレイヤーの人気度UP-発展マシン弼時
            else if (type_ == TYPE_GETGUEST_POPULAR_BUILD) {
                GuestList = new Vector();
                // The animation works on a single guest, the one held in guestData_.
                GuestList.Add(guestData_);
                //アニメ初期化
                Init_anime(type_);
            }
            //キャラクターインフォ
            else if (type_ == TYPE_CHARA_INFO) {
                // Soft labels are set only when charaInfoChase_ is 0.
                if(charaInfoChase_==0) SetSoftLabel(AppData.softLabels_[AppData.SOFT_NONE], AppData.softLabels_[AppData.SOFT_MODORU], null, null);
                //お気に入りゲームを表示
                GuestList = new Vector();
                GuestData gdat1 = guestData_;
                // Index i of gameFavor_ also indexes baseGameData_, so gameFavor_ must be no
                // longer than that array. Each entry stores the pair {game index, favor}.
                for (int i=0; i<gdat1.gameFavor_.Length; i++) {
                    if(apdat_.baseGameData_[i].playInfo_ != 1) continue;
                    GuestList.AddElement(new int[]{i, gdat1.gameFavor_[i]});
                }
                for (int i=0; i<GuestList.Size()-1; i++) {
                    for (int j=GuestList.Size()-1; j>i; j--) {
                        int[] gfariy1 = (int[])GuestList.ElementAt(i);
                        int[] gfariy2 = (int[])GuestList.ElementAt(j);
                        // Descending sort on favor. For example, favors {0:10, 1:40, 2:25} come
                        // out as 1, 2, 0.
                        if (gfariy2[1] > gfariy1[1]) {
                            GuestList.SetElementAt(gfariy2, i);
                            GuestList.SetElementAt(gfariy1, j);
                        }
                    }
                }

                //チャットできる人をリストアップラベル
                GuestParamList = new Vector();
                for (int i=0; i<gdat1.goodFriend_.Length; i++) {
                    // Index i is a guest index. Skipped are entries with zero friendship, the
                    // guest itself, and guests whose charaType_ is neither 0 nor 1.
                    if(gdat1.goodFriend_[i]==0) continue;
                    if(i==gdat1.id_ || (apdat_.guestData_[i].charaType_!=0&&apdat_.guestData_[i].charaType_!=1)) continue;
                    int sortKey = gdat1.goodFriend_[i];
                    // Adding 1000 for guests already seen puts them ahead of unseen ones. For
                    // example, a seen friend at 5 sorts as 1005, above an unseen friend at 30.
                    if (gdat1.goodFriend_appearWin_[i]) sortKey += 1000;
                    GuestParamList.AddElement(new int[]{i, gdat1.goodFriend_[i], sortKey});
                }
                //順番で並び替え
                for (int i=0; i<GuestParamList.Size()-1; i++) {
                    for (int j=GuestParamList.Size()-1; j>i; j--) {
                        int[] tmpary1 = (int[])GuestParamList.ElementAt(i);
                        int[] tmpary2 = (int[])GuestParamList.ElementAt(j);
                        // Descending sort on the third element, the sort key, not on the raw
                        // friendship value.
                        if (tmpary2[2] > tmpary1[2]) {
                            GuestParamList.SetElementAt(tmpary2, i);
                            GuestParamList.SetElementAt(tmpary1, j);
                        }
                    }
                }

                if (GuestParamList.Size() == 0) {
                    // An empty list gets a placeholder with guest index -1. It has only two
                    // elements and is never sorted, and the loop below skips it because of its
                    // negative index.
                    GuestParamList.AddElement(new int[]{-1, 0});
                }

                ReserveList = new Vector();
                for (int i=0; i<GuestParamList.Size(); i++) {
                    int[] tmpary1 = (int[])GuestParamList.ElementAt(i);
                    // Entries whose guest index falls outside the guest array are skipped, which
                    // also drops the placeholder.
                    if (tmpary1[0] < 0 || tmpary1[0] >= apdat_.guestData_.Length) continue;
                    GuestData gdat2 = apdat_.guestData_[tmpary1[0]];
                    //目撃してないキャラはパス
                    if (gdat1.goodFriend_appearWin_[gdat2.id_]) {
                        ReserveList.AddElement(gdat2);
                    }
                }
            }
            //移動キャラクターインフォ アイテム選択
            //アイテム選択
            else if (type_ == TYPE_CHARA_INFO_ITEMSELECT || type_ == TYPE_CHARA_INFO_ITEMSELECT_UFO) {
                Init_itemSelectCommon(type_);
            }
            else if (type_ == TYPE_CHARA_INFO_FAVORGAME_LIST) {
                //お気に入り機種一覧
                GuestList = new Vector();
                GuestData gdat1 = guestData_;
                for (int i=0; i<apdat_.baseGameData_.Length; i++) {
                    BaseGameData bgdat1 = apdat_.baseGameData_[i];
                    // Only base games with playInfo_ 1 are listed.
                    if(bgdat1.playInfo_ != 1) continue;
                    GuestList.AddElement(bgdat1);
                }
                //人気度順で並び替え
                for (int i=0; i<GuestList.Size()-1; i++) {
                    for (int j=GuestList.Size()-1; j>i; j--) {
                        BaseGameData bgdat1 = (BaseGameData)GuestList.ElementAt(i);
                        BaseGameData bgdat2 = (BaseGameData)GuestList.ElementAt(j);
                        // Descending sort on this guest's gameFavor_ for each game, looked up by
                        // id_, so id_ must be a valid index into gameFavor_.
                        if (gdat1.gameFavor_[bgdat2.id_] > gdat1.gameFavor_[bgdat1.id_]) {
                            GuestList.SetElementAt(bgdat2, i);
                            GuestList.SetElementAt(bgdat1, j);
                        }
                    }
                }
            }
            else if (type_ == TYPE_CHARA_INFO_GOODFRIEND_LIST) {
                //仲良しネリネリ一覧
                Init_guestSelectCommon(type_);
            }
            else if (type_ == TYPE_CLERK_MANAGE) {
                //一時解放店員 勤務店員一覧
                Init_guestSelectCommon(type_);
            }
            else if (type_ == TYPE_CLERK_INFO) {
                //店舗制服一覧
                if(charaInfoChase_==0) SetSoftLabel(AppData.softLabels_[AppData.SOFT_NONE], AppData.softLabels_[AppData.SOFT_MODORU], null, null);
                GuestParamList = new Vector();
                for (int i=0; i<UserData.UNIFORM_NAME.Length; i++) {
                    // Uniform i counts as owned when bit 1<<i of uniformFlag_ is set. The list
                    // stores each owned uniform's number as a JInteger.
                    if (BitUtil.Check(udat_.uniformFlag_, 1<<i)) {
                        GuestParamList.AddElement(new JInteger(i));
                    }
                }
                // Only the first branch can run here, because the enclosing test already requires
                // TYPE_CLERK_INFO.
                if (type_ == TYPE_CLERK_INFO) {
                    GuestData gdat1 = guestData_;
                    int uniform1 = gdat1.uniform_;
                    //値初期化
                    value1_ = 0;
                    // value1_ becomes the list position of the guest's uniform, not the uniform
                    // number, and stays 0 when the uniform is not owned. For example, owned
                    // uniforms [0,2,5] and uniform 5 give value1_ = 2.
                    for (int i=0; i<GuestParamList.Size(); i++) {
                        int rowUniform = ((JInteger)GuestParamList.ElementAt(i)).IntValue();
                        if (uniform1 == rowUniform) {
                            value1_ = i;
                            break;
                        }
                    }
                    // Outside confirm mode, select_ is set to 1.
                    if (!isConfirm_) {
                        //店員はデフォ店服選択状態にする
                        select_ = 1;
                    }
                }
                else if (type_ == TYPE_CLERK_INFO_RECRUIT) {
                    //初期化
                    value1_ = 0;
                }
            }
            else if (type_ == TYPE_CLERK_INFO2 || type_ == TYPE_CLERK_INFO_RECRUIT) {
                //店員インフォ 店員選択
                GuestData gdat1 = guestData_;
                if (type_ == TYPE_CLERK_INFO2) {
                    if(charaInfoChase_==0) SetSoftLabel(AppData.softLabels_[AppData.SOFT_NONE], AppData.softLabels_[AppData.SOFT_MODORU], null, null);
                    //制服所持一覧
                    GuestList = new Vector();
                    for (int i=0; i<UserData.UNIFORM_NAME.Length; i++) {
                        if (BitUtil.Check(udat_.uniformFlag_, 1<<i)) {
                            // This branch stores uniform numbers as plain ints rather than
                            // JInteger, so the read below casts back to int.
                            GuestList.AddElement(i);
                        }
                    }
                    int uniform1 = gdat1.uniform_;
                    //値初期化
                    value1_ = 0;
                    // Same rule as the uniform screen: value1_ is the list position of the current
                    // uniform, or 0 when it is not owned.
                    for (int i=0; i<GuestList.Size(); i++) {
                        int rowUniform = (int)GuestList.ElementAt(i);
                        if (uniform1 == rowUniform) {
                            value1_ = i;
                            break;
                        }
                    }
                    if (!isConfirm_) {
                        //店員はデフォ店服選択状態にする
                        select_ = 1;
                    }

                    //仲良しネリネリ一覧
                    GuestParamList = new Vector();
                    //リスト作成
                    for (int i=0; i<gdat1.goodFriend_.Length; i++) {
                        if(gdat1.goodFriend_[i] == 0) continue;
                        // Friend list built with the same filters and the same +1000 seen bonus as
                        // the character info screen.
                        if(i==gdat1.id_ || (apdat_.guestData_[i].charaType_!=0&&apdat_.guestData_[i].charaType_!=1)) continue;
                        int sortKey = gdat1.goodFriend_[i];
                        if (gdat1.goodFriend_appearWin_[i]) sortKey += 1000;
                        GuestParamList.AddElement(new int[]{i, gdat1.goodFriend_[i], sortKey});
                    }
                    //順番で並び替え
                    for (int i=0; i<GuestParamList.Size()-1; i++) {
                        for (int j=GuestParamList.Size()-1; j>i; j--) {
                            int[] tmpary1 = (int[])GuestParamList.ElementAt(i);
                            int[] tmpary2 = (int[])GuestParamList.ElementAt(j);
                            if (tmpary2[2] > tmpary1[2]) {
                                GuestParamList.SetElementAt(tmpary2, i);
                                GuestParamList.SetElementAt(tmpary1, j);
                            }
                        }
                    }

                    // Placeholder with index -1 when there are no friends, skipped by the bounds
                    // check below.
                    if (GuestParamList.Size() == 0) {
                        GuestParamList.AddElement(new int[]{-1, 0});
                    }

                    ReserveList = new Vector();
                    // ReserveList keeps only friends already seen, in sorted order.
                    for (int i=0; i<GuestParamList.Size(); i++) {
                        int[] tmpary1 = (int[])GuestParamList.ElementAt(i);
                        if (tmpary1[0] < 0 || tmpary1[0] >= apdat_.guestData_.Length) continue;
                        GuestData gdat2 = apdat_.guestData_[tmpary1[0]];
                        //目撃してないキャラはパス
                        if (gdat1.goodFriend_appearWin_[gdat2.id_]) {
                            ReserveList.AddElement(gdat2);
                        }
                    }
                }
                else if (type_ == TYPE_CLERK_INFO_RECRUIT) {
                    //初期化
                    value1_ = 0;
                }
            }
            else if (type_ == TYPE_TENANT_INFO_NEWVER) {
                //初期化
                if (gameMachine_!=null) {
                    // The machine's parameters are refreshed before anything reads them.
                    gameMachine_.UpdateParam();
                }
                GuestList = new Vector();
                //インストール済みの専門コーナーを探す
                GameMachine gmac1;
                gmac1 = gameMachine_;
                if (gameMachine_ != null) {
                    for (int i=0; i<apdat_.spCornerData_.Length; i++) {
                        SpCornerData spcdat1 = apdat_.spCornerData_[i];
                        // GuestList collects every corner that ChSpCornerData pairs with this
                        // machine, and stays empty when there is no machine.
                        if (SpCornerData.ChSpCornerData(spcdat1, gmac1)) {
                            GuestList.AddElement(spcdat1);
                        }
                    }
                }
                GuestParamList = new Vector();
                // value1_ stays -1 only when there is no machine. Otherwise it becomes the most
                // popular generation for this game.
                value1_ = -1;
                if (gameMachine_ != null) {
                    BaseGameData bgdat1 = gmac1.GetBaseGameData();
                    //好きなキャラをリストアップ
                    int maxpop1=0;
                    int maxpopid1=0;
                    for (int i=0; i<apdat_.generationData_.Length; i++) {
                        int val1 = bgdat1.GetGenerationPopular(i);
                        // The strict comparison keeps the earlier index on ties, and when every
                        // value is 0 or below, generation 0 is chosen.
                        if (val1 > maxpop1) {
                            maxpop1 = val1;
                            maxpopid1 = i;
                        }
                    }
                    value1_ = maxpopid1;
                    // Lists active guests with charaType_ 0 whose generation matches the chosen
                    // one.
                    for (int i=0; i<apdat_.guestData_.Length; i++) {
                        GuestData gdat1 = apdat_.guestData_[i];
                        if(gdat1.state_!=1) continue;
                        if(gdat1.charaType_!=0) continue;
                        if(gdat1.generation_ != maxpopid1) continue;
                        GuestParamList.AddElement(gdat1);
                    }
                }
                GameMachine gmac2 = gameMachine_;
                BaseGameData bgdat2 = null;
                GameData gadat1 = null;
                // Without a machine, the game data comes from the form's own baseGameData_ and
                // gameData_ fields, and gadat1 is read below, so gameData_ must then be set.
                if (gmac2 != null) {
                    bgdat2 = gmac2.GetBaseGameData();
                    gadat1 = gmac2.GetGameData();
                }
                else {
                    bgdat2 = baseGameData_;
                    gadat1 = gameData_;
                }
                ReserveList = new Vector();
                // Entries 0, 1 and 2 are always present.
                ReserveList.AddElement(new JInteger(0));
                ReserveList.AddElement(new JInteger(1));
                ReserveList.AddElement(new JInteger(2));
                //専門コーナーありならコース1を入れる
                if (GuestList.Size() > 5) {
                    int siz1 = (GuestList.Size() - 1) / 5;
                    for (int i=0; i<siz1; i++) {
                        ReserveList.AddElement(new JInteger(3 + i));
                    }
                }

                SetGenerationGuestAry();

                // The recycle label and the one-time event 172 apply when IsDevelopGameData is
                // true. Otherwise the label changes only in confirm mode.
                if (gadat1.IsDevelopGameData()) {
                    SetSoftLabel(AppData.softLabels_[AppData.SOFT_RECYCLE], AppData.softLabels_[AppData.SOFT_MODORU], null, null);
                    //テナント情報NEW初回
                    if (!apdat_.CheckAlreadyEvent(172)) {
                        apdat_.ExecEvent(172, null, null);
                    }
                }
                else {
                    //故障修理中の場合変更
                    if (isConfirm_) {
                        SetSoftLabel(AppData.softLabels_[AppData.SOFT_SPCORNER], AppData.softLabels_[AppData.SOFT_MODORU], null, null);
                    }
                }
            }
            //テナント情報 アイテム選択
            else if (type_ == TYPE_TENANT_INFO_ITEMSELECT || type_ == TYPE_TENANT_INFO_ITEMSELECT_UFO) {
                //アイテム選択
                Init_itemSelectCommon(type_);
            }
            else if (type_ == TYPE_TENANT_ITEM_ANIME) {
                //使用アイテムアニメ
                Init_eventCommon(type_);
            }
            else if (type_ == TYPE_TENANT_SETUP_CHANGE) {
                //難易度調整
                GameMachine gmac1 = gameMachine_;
                //値初期化
                workI_ = new int[WORKI_SETTING_MAX];
                // gameMachine_ must be set here, because its difficulty seeds both the current and
                // starting values.
                workI_[WORKI_SETTING_VALUE] = gmac1.gameDifficult_;
                workI_[WORKI_SETTING_VALUE_INIT] = gmac1.gameDifficult_;
                GuestList = new Vector();
                for (int i=0; i<apdat_.guestData_.Length; i++) {
                    GuestData gdat1 = apdat_.guestData_[i];
                    // Active guests with charaType_ 0, shuffled with the same swap-per-position
                    // pass used for the activity list.
                    if(gdat1.state_!=1 || gdat1.charaType_!=0) continue;
                    GuestList.AddElement(gdat1);
                }
                //シャッフル
                for (int i=0; i<GuestList.Size(); i++) {
                    GuestData gdat1 = (GuestData)GuestList.ElementAt(i);
                    int rand = game.GameUtil.Random(GuestList.Size());
                    if(rand == i) continue;
                    GuestList.SetElementAt(GuestList.ElementAt(rand), i);
                    GuestList.SetElementAt(gdat1, rand);
                }
            }
            //ショッピング商品一覧Top
            else if (type_ == TYPE_SHOPPING_TOP) {
                //初ショッピング
                int eventid = 162 + udat_.nowRank_;
                string ufoName = BaseGameData.gameData_ufo.name_;
                if (!apdat_.CheckAlreadyEvent(eventid)) {
                    apdat_.ExecEvent(eventid, ufoName, null);
                }
            }
            else if (type_ == TYPE_SHOPPING_ITEMSELECT) {
                //商品選択
                GuestList = new Vector();
                //通常品
                if (value1_ == 0) {
                    Vector vec = ItemData.GetShopItemList();
                    foreach (ItemData idat1 in vec) {
                        GuestList.Add(idat1);
                    }
                }
                else if (value1_ == 1) {
                    //ファングッズはスキップ
                    for (int i=0; i<apdat_.itemData_.Length; i++) {
                        ItemData idat1 = apdat_.itemData_[i];
                        if (BitUtil.Check(idat1.flag_, 4)) continue;
                        if(idat1.haveNum_>0) GuestList.AddElement(idat1);
                    }
                }
                // An empty list fires event 10 for mode 0 or event 12 for mode 1, then pops. Any
                // other value1_ also leaves the list empty and pops without an event.
                if(GuestList.Size()==0) {
                    if (value1_ == 0) {
                        apdat_.ExecEvent(10, null, null);
                    }
                    else if (value1_ == 1) {
                        apdat_.ExecEvent(12, null, null);
                    }
                    return Pop();
                }
                // The help message is set up from the same mode value.
                SetHelpMsgInit(value1_);
            }
            else if (type_ == TYPE_SHOPPING_ITEMSELECT2) {
                //ヘルプメッセージ
                value2_ = 1;
            }
            //ゲーム開始
            else if (type_ == TYPE_NEWGAME) {
                //慣れてない人初期化
                workI2_ = JTool.MakeArray<int[][]>(new int[]{2, 4});
                GuestList = new Vector();
                // GuestList holds each entry of INIT_SELECT_FACEDATA in table order.
                for (int i=0; i<GuestData.INIT_SELECT_FACEDATA.Length; i++) {
                    GuestList.Add(GuestData.INIT_SELECT_FACEDATA[i]);
                }

                GuestParamList = new Vector();
                GuestData gdat_911 = GuestData.GetHeroData(0);
                int sele=0;
                for (int i=0; i<apdat_.actChara_.Length; i++) {
                    ActChara achar1 = apdat_.actChara_[i];
                    // Characters with state_ 1 are listed, and the debug config flag lets every
                    // character through.
                    if (achar1.state_ == 1 || MyConfig.DEBUG_NEWGAME_BATTLECHARA) {
                        GuestParamList.Add(achar1);
                        // sele tracks the list position of the hero's current character. It stays
                        // 0 if none matches, and if several match, the last one wins.
                        if(achar1.id_ == gdat_911.tmUseChara_) sele = GuestParamList.Size()-1;
                    }
                }
                // The face choice starts at the first entry, and the character choice starts at
                // sele.
                workI_ = new int[WORKI_NEWGAME_MAX];
                workI_[WORKI_NEWGAME_FACEINDEX] = 0;
                workI_[WORKI_NEWGAME_BCHARAINDEX] = sele;
            }
            else if (type_ == TYPE_REPORT) {

            }
            else if (type_ == TYPE_BEFRIEND_ACTIVITY) {
                //キャラクター仲良し大作戦
                GuestList = new Vector();
                // This test repeats the enclosing one, so its body always runs.
                if(type_==TYPE_BEFRIEND_ACTIVITY) {
                    // value1_ and value2_ index the two guests being paired, and Init_anime runs
                    // after both are in GuestList but before GuestParamList is rebuilt.
                    GuestList.AddElement(apdat_.guestData_[value1_]);
                    GuestList.AddElement(apdat_.guestData_[value2_]);
                    Init_anime(type_);
                    GuestParamList = new Vector();
                    GuestData gdatA1 = apdat_.guestData_[value1_];
                    GuestData gdatA2 = apdat_.guestData_[value2_];
                    // Each entry records one difference between the pair. {0,0} marks a gender
                    // difference, {1,gap} a generation gap, and {2,0} a charaType_ 0 and 1
                    // pairing. For example, generations 3 and 1 add {1,2}.
                    if(gdatA1.gender_ != gdatA2.gender_) GuestParamList.AddElement(new int[2]);
                    int gene1 = JMath.Abs(gdatA1.generation_ - gdatA2.generation_);
                    if(gene1>0) GuestParamList.AddElement(new int[]{1, gene1});
                    if ((gdatA1.charaType_==1&&gdatA2.charaType_==0)||
                    (gdatA1.charaType_==0&&gdatA2.charaType_==1)) {
                        GuestParamList.AddElement(new int[]{2, 0});
                    }
                }
            }
            //(プレイ5回後)
            else if (type_ == TYPE_BEFRIEND5 || type_ == TYPE_BEFRIEND10) {
                GuestList = new Vector();
                GuestData gdat1 = guestData_;
                // Lists every guest flagged as seen by guestData_, with no check on friendship
                // value or state_.
                for (int i=0; i<gdat1.goodFriend_appearWin_.Length; i++) {
                    if (gdat1.goodFriend_appearWin_[i])
                    {
                        GuestList.AddElement(apdat_.guestData_[i]);
                    }
                }
            }
            //世代一致人気度UP
            else if (type_ == TYPE_GENERATION_BONUSUP) {
                GuestList = new Vector();
                int val1 = value1_;
                for (int i=0; i<apdat_.guestData_.Length; i++) {
                    GuestData gdat1 = apdat_.guestData_[i];
                    // Lists active guests with charaType_ 0 from the generation held in value1_.
                    // If none match, the form pops.
                    if(gdat1.state_!=1 || gdat1.charaType_!=0 || gdat1.generation_!=val1) continue;
                    GuestList.AddElement(gdat1);
                }
                if (GuestList.Size() == 0) return Pop();
            }
            else if (type_ == TYPE_GENERATION_ALLINFO) {
                //店員とキャラ人数情報取得
                //世代
                GuestParamList = new Vector();
                // The -1 is always overwritten below, since the scan over generations always
                // yields an index.
                value1_ = -1;
                int maxpop1=0;
                int maxpopid1=0;
                for (int i=0; i<apdat_.generationData_.Length; i++) {
                    // Generation i's popularity is read at offset 2 into storePopularData_. Ties
                    // keep the earlier generation, and all-zero values choose generation 0.
                    int val1 = UserData.storePopularData_[2+i];
                    if (val1 > maxpop1) {
                        maxpop1 = val1;
                        maxpopid1 = i;
                    }
                }
                value1_ = maxpopid1;
                // GuestParamList gets the active guests with charaType_ 0 in the most popular
                // generation.
                for (int i=0; i<apdat_.guestData_.Length; i++) {
                    GuestData gdat1 = apdat_.guestData_[i];
                    if(gdat1.state_!=1) continue;
                    if(gdat1.charaType_!=0) continue;
                    if(gdat1.generation_ != maxpopid1) continue;
                    GuestParamList.AddElement(gdat1);
                }
            }
            // Every branch that did not pop ends here and reports the screen as ready.
            return true;
        }
    }
}
