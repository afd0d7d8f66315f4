/*
 * Draws one frame of a shared event window for several event kinds: a finished gathering or
 * game-room meeting, the association challenge with its bonus and its animated three-player run,
 * an activity proposal, a machine upgrade, game-development scenes, a generation popularity bonus
 * and a TM entry. The one method chooses a title from the type, draws the window, the upper scene
 * (staff frames, machines, guests, effects) and then the lower panel (captions, numbers, buttons
 * or cursor), and it ends by registering the frame's touch handling. All timing and choice come
 * from fields set elsewhere: page_, frame_, frame2_, animeData_, effData_, select_, value1_,
 * value2_ and the guest and parameter lists. Some branches test the type argument and others the
 * type_ field, so both must carry the same value for a consistent frame. The method reads this
 * state and draws, and it also writes the shared static GameMachine.tempGDParam array and the
 * static display-player state in UserData.
 */
using System;
using java.io;
using java.lang;
using kairo.unity.ui;
using kairo.unity.util;
using data;
using game;
using main;
using kairo.unity.surface;
namespace form
{
public partial class SubForm : MyFormBase
{
    /// <summary>
    /// Expects g to be the frame's graphics context and type to be one of the TYPE_ constants
    /// tested below; another value draws only the empty-titled window, the background image and the
    /// touch registration. Every ClipRect opened in a branch is closed with PopClip in that same
    /// branch, so the clip stack is left as it was found.
    /// </summary>
    public void Draw_eventCommon(Graphics g, int type)
    {
        // windowOffset starts at 0 and is only ever set to 0 again, so each "- windowOffset / 2"
        // and "+ windowOffset" term below leaves its base value unchanged; for example the box top
        // at 0x8b stays at 139 px.
        int windowOffset = 0;
        // Event types not listed in this chain keep the empty title and still get a window drawn.
        string title = string.Empty;
        if (type == TYPE_VACATION_P2_CAP_FINISH)
        {
            title = "召开活动";
        }
        else if (type == TYPE_GAMEROOM2_FINISH)
        {
            title = "游戏交流会";
        }
        else if (type == TYPE_ASSO_CHALLENGE)
        {
            title = HscData.HSC_NAME;
        }
        else if (type == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
        {
            title = HscData.HSC_NAME;
        }
        else if (type == TYPE_APLAN_TOP_NEWVER_P2)
        {
            // For the activity proposal the title comes from the current activity, so
            // activityData_ must already be set when this type is shown.
            ActivityData activityData = this.activityData_;
            title = activityData.name_;
        }
        else if (type == TYPE_TENANT_ITEM_ANIME)
        {
            title = "强化游戏机";
        }
        else if (type == TYPE_DEVEL_NV_ANIME)
        {
            title = "游戏研发";
        }
        else if (type == TYPE_DEVEL_NV_ANIME_ITEM)
        {
            title = "游戏研发";
        }
        else if (type == TYPE_DEVEL_NV_ANIME_STUDY)
        {
            title = "游戏研发";
        }
        else if (type == TYPE_DEVEL_NV_DEVELSTART)
        {
            title = "游戏研发";
        }
        else if (type == TYPE_GENERATION_BONUSUP)
        {
            title = "年龄段人气奖励";
        }
        else if (type == TYPE_ASSO_CHALLENGE_BONUS)
        {
            title = "奖励完成";
        }
        else if (type == TYPE_TM_P2)
        {
            // Likewise the TM title comes from tmData_, which must be set before this type is
            // drawn.
            TMData tmData = this.tmData_;
            title = tmData.name_;
        }
        if ((type == TYPE_VACATION_P2_CAP_FINISH) && (this.page_ == 2))
        {
            windowOffset = 0;
        }
        // The window is drawn first so that the box, the scene and the text below all paint over
        // it.
        this.apdat_.DrawWindow(g, 0xde, 170 + windowOffset, 0, title);
        // The inner box is skipped for the gathering, game-room and animated-challenge types
        // because their lower panels draw their own backing further down, with Draw_blackBack or
        // DrawBox depending on the page.
        if ((type != TYPE_VACATION_P2_CAP_FINISH) && (type != TYPE_GAMEROOM2_FINISH) && (type != TYPE_ASSO_CHALLENGE_ANIME_NEWVER))
        {
            this.apdat_.DrawBox(g, 15, 0x8b - (windowOffset / 2), 0xe0, (0x8b - (windowOffset / 2)) + 63 + windowOffset);
        }
        int baseX = 0;
        int baseY = 0;
        int posX = 0;
        int posY = 0;
        // The font is fetched once and later used only for StringWidth, to centre composite lines
        // made of icons and text around x = 120.
        Font font = g.GetFont(null);
        baseY = 66 - (windowOffset / 2);
        // The scene background sits at (30, 66); the clip rectangles opened by the scene branches
        // use the same origin and a 180 by 82 area, so figures cannot spill past it.
        g.DrawImage(this.apdat_.resEvent_.img[0x11], 30f, (float) baseY);
        // Gathering and game-room scene: two machines, a row of guests that jump on page 0, and an
        // optional special-bonus overlay on page 1.
        if ((type == TYPE_VACATION_P2_CAP_FINISH) || (type == TYPE_GAMEROOM2_FINISH))
        {
            // The clip opened here is closed by the PopClip after the guest loop, before the bonus
            // overlay, which is therefore not clipped.
            g.ClipRect(30f, (float) baseY, 180f, 82f, true);
            posX = 0x76;
            posY = baseY + 0x29;
            GameData gameData = null;
            if (type == TYPE_VACATION_P2_CAP_FINISH)
            {
                // Both getters must return a game, because GetBaseGameData is called on the result
                // right away; any other type would leave gameData null, but this block is only
                // reached for these two.
                gameData = this.udat_.GetVacanceGameData();
            }
            else if (type == TYPE_GAMEROOM2_FINISH)
            {
                gameData = this.udat_.GetGameRoomGameData();
            }
            BaseGameData baseGameData = gameData.GetBaseGameData();
            // Two copies of the same machine are drawn 60 px apart: i = 0 at x = 0x76 - 60 = 58
            // and i = 1 at x = 118, with i also passed as the third argument of Draw_mapchip.
            for (int i = 0; i < 2; i++)
            {
                int x = (posX - 60) + (i * 60);
                int y = posY;
                int[] displayMode = null;
                // The display mode is asked for on each pass with the same game data and frame, so
                // both machines show the same animation state.
                displayMode = GameMachine.GetGameDisplayModeUpdate(baseGameData, this.frame_);
                MapchipData md = this.apdat_.mapchipData_[baseGameData.mapchipDataId_];
                MapchipData.Draw_mapchip(g, x, y, i, md, 1, displayMode, 0);
            }
            posY = baseY + 74;
            // The ends of the guest line depend on how many guests there are: the count, bounded
            // to the 3 to 10 range, picks a point between the two entries of YOKOLINE_POS_L2 for
            // the left end and YOKOLINE_POS_R2 for the right end.
            int fromPos = GameUtil.RateConvert(this.GuestList.Size(), 3, 10, YOKOLINE_POS_L2[0], YOKOLINE_POS_L2[1], true);
            int toPos = GameUtil.RateConvert(this.GuestList.Size(), 3, 10, YOKOLINE_POS_R2[0], YOKOLINE_POS_R2[1], true);
            for (int k = 0; k < this.GuestList.Size(); k++)
            {
                GuestData guest = (GuestData) this.GuestList.ElementAt(k);
                int guestX = 0;
                int offX = -2;
                int jumpY = 0;
                // The default is the cheering animation, type 14 for a guest with non-zero
                // charaType_ and 8 otherwise; page 0 replaces it with the jump schedule below.
                int animeType = guest.charaType_ != 0 ? 14 : 8;
                int animeIndex = Human.GetAnimeIndex(animeType, this.frame_);
                // On page 0 each guest follows their own jump schedule; guestParam[0] holds the
                // frame at which that guest's schedule starts, so elapsed counts frames from that
                // guest's own start.
                if (this.page_ == 0)
                {
                    // On this path each GuestParamList entry is an int[], unlike the int[][]
                    // entries that the parameter table further down reads from the same list.
                    int[] guestParam = (int[]) this.GuestParamList.ElementAt(k);
                    int elapsed = this.frame_ - guestParam[0];
                    // Before the guest's start frame, or once the last CAP_JAMP_TIME entry has
                    // passed, the guest plays the plain animation (12 or 0), and from frame 80
                    // onward it is frozen at index 0; frame 80 is also when the progress bar below
                    // is full and the cursor shows.
                    if ((elapsed < 0) || (elapsed >= CAP_JAMP_TIME[CAP_JAMP_TIME.Length - 1]))
                    {
                        animeType = guest.charaType_ != 0 ? 12 : 0;
                        animeIndex = Human.GetAnimeIndex(animeType, this.frame_);
                        if (this.frame_ >= 80)
                        {
                            animeIndex = 0;
                        }
                    }
                    else if ((elapsed < CAP_JAMP_TIME[0]) || (elapsed >= CAP_JAMP_TIME[1]))
                    {
                        // Between the start and CAP_JAMP_TIME[0], or from CAP_JAMP_TIME[1] up to
                        // the last entry, the guest stands on the first frame of the plain
                        // animation, waiting to jump or having landed.
                        animeType = guest.charaType_ != 0 ? 12 : 0;
                        animeIndex = 0;
                    }
                    else
                    {
                        // Inside the jump window the offset follows GetParabolaValue with height
                        // 10 over the window length CAP_JAMP_TIME[1] - CAP_JAMP_TIME[0]; it is
                        // negated because smaller y is higher on screen, so the guest rises and
                        // falls back to posY.
                        int jumpTime = elapsed - CAP_JAMP_TIME[0];
                        jumpY = -((int) GameUtil.GetParabolaValue(10f, CAP_JAMP_TIME[1] - CAP_JAMP_TIME[0], jumpTime));
                        animeType = guest.charaType_ != 0 ? 14 : 9;
                        animeIndex = guest.charaType_ == 0 ? 0 : 1;
                    }
                }
                else
                {
                    // On the later pages the guests keep cheering with the frame-driven animation
                    // index.
                    animeType = guest.charaType_ != 0 ? 14 : 8;
                    animeIndex = Human.GetAnimeIndex(animeType, this.frame_);
                }
                // Guest k is placed along the line by mapping its index from 0 to Size() - 1 onto
                // fromPos to toPos, so the first guest sits at the left end and the last at the
                // right end.
                guestX = GameUtil.RateConvert(k, 0, this.GuestList.Size() - 1, fromPos, toPos, true);
                int direction = 1;
                // The right half of the row faces the other way and shifts 2 px right instead of 2
                // px left; with 5 guests, 5 / 2 = 2, so guests 2, 3 and 4 turn. A charaType_ 1
                // guest on that side gets offX back to 0.
                if (k >= (this.GuestList.Size() / 2))
                {
                    direction = 2;
                    offX = 2;
                    if (guest.charaType_ == 1)
                    {
                        offX += -2;
                    }
                }
                // The extra clerk sprite is drawn at ground level, at posY and without jumpY,
                // whenever the guest is in the air or using animation type 14, and before the
                // guest so the guest covers it.
                if ((jumpY != 0) || (animeType == 14))
                {
                    this.apdat_.resClerk_.seb[0].Draw(g, (float) (guestX + offX), (float) posY, this.apdat_.resClerk_.img, 0);
                }
                // The aura is drawn before the guest, so the figure appears over it; its frame
                // follows frame2_ through GetAuraFrame, and it is lowered 2 px from the guest's
                // feet.
                if (guest.IsAura())
                {
                    int auraFrame = this.udat_.GetAuraFrame(this.frame2_);
                    this.apdat_.DrawSeb(g, guestX + offX, (posY + jumpY) + 2, this.apdat_.resEffect_.seb[5], this.apdat_.resEffect_.img[10], auraFrame);
                }
                // SetDispPlayerData loads the shared static display player with this guest's
                // animation, and DrawDispPlayer then draws it, so the two calls must stay paired
                // and in this order for each figure.
                UserData.SetDispPlayerData(animeType, guest, animeIndex, direction, this.frame2_);
                UserData.DrawDispPlayer(g, guestX + offX, posY + jumpY, 0, animeIndex);
            }
            // Closes the scene clip; from here on, drawing can reach the whole window.
            g.PopClip();
            if (this.page_ == 1)
            {
                // On page 1 the special-bonus overlay for the current reserve entry appears only
                // once its animation counter has reached the first value in
                // ANIME_GAMEROOM_SPBONUS_ONE; the index selects which ReserveList entry is drawn.
                int bonusIndex = this.GetGameRoomSpBonusAnimeIndex();
                int bonusCnt = this.GetGameRoomSpBonusAnimeCnt();
                if (bonusCnt >= ANIME_GAMEROOM_SPBONUS_ONE[0])
                {
                    int[] reserve = (int[]) this.ReserveList.ElementAt(bonusIndex);
                    this.Draw_gameRoomSpBonus(g, baseY, reserve);
                }
            }
        }
        else if ((type == TYPE_ASSO_CHALLENGE) || (type == TYPE_ASSO_CHALLENGE_BONUS))
        {
            // Association challenge confirmation and its bonus scene share this layout: two staff
            // frames on the left, the challenge machine in the middle and the rival frame on the
            // right.
            HscData hscData = this.hscData_;
            BaseGameData baseGameData = this.apdat_.baseGameData_[hscData.game_];
            // Staff frames sit at x = 66 and 86; the first one drawn is chara 1 and the second
            // chara 0.
            for (int k = 0; k < 2; k++)
            {
                posX = 66 + (20 * k);
                posY = 0x8d;
                int frameType = 0;
                int charaNo = 0;
                int frameAnime = 0;
                if (k == 0)
                {
                    charaNo = 1;
                }
                else if (k == 1)
                {
                    charaNo = 0;
                }
                // In the bonus version, from frame 40 the frames switch to type 1 and flash:
                // (frame2_ % 6) / 3 gives 0, 0, 0, 1, 1, 1 and then repeats, so the frame changes
                // every 3 ticks.
                if ((type == TYPE_ASSO_CHALLENGE_BONUS) && (this.frame_ >= 40))
                {
                    frameType = 1;
                    frameAnime = (this.frame2_ % 6) / 3;
                }
                this.Draw_eventCharaFrame(g, posX, posY, charaNo, frameType, 1, frameAnime);
            }
            g.ClipRect(30f, 66f, 180f, 82f, true);
            // The machine is drawn inside the scene clip at x = 0x7d - 0x1e = 95 and y = 0x7a =
            // 122, using the mapchip of the challenge's game.
            posX = 0x7d;
            posY = 0x7a;
            int mapchipDataId = baseGameData.mapchipDataId_;
            MapchipData.DrawMapchip(g, posX - 0x1e, posY, mapchipDataId, 0);
            posX = 0xaf;
            posY = 0x8d;
            // The rival frame flashes on the same rule and the same timing as the staff frames in
            // the bonus version.
            int rivalFrameType = 0;
            int rivalFrameAnime = 0;
            if ((type == TYPE_ASSO_CHALLENGE_BONUS) && (this.frame_ >= 40))
            {
                rivalFrameType = 1;
                rivalFrameAnime = (this.frame2_ % 6) / 3;
            }
            this.Draw_eventCharaFrame(g, posX, posY, 2, rivalFrameType, 2, rivalFrameAnime);
            if (type == TYPE_ASSO_CHALLENGE)
            {
                // Only the confirmation version shows the rival's challenge bubble, 51 px above
                // the rival frame's y, at y = 90.
                this.apdat_.Draw_fukidashi(g, "让我们挑战吧！", posX, (posY - 40) - 11);
            }
            g.PopClip();
            if ((type == TYPE_ASSO_CHALLENGE_BONUS) && (this.frame_ >= 40))
            {
                // value1_ indexes RANKUP_ADDPRICE, so it must be a valid rank index whenever the
                // bonus type is shown; the same amount is used by the bonus caption in the lower
                // panel.
                int addPrice = HscData.RANKUP_ADDPRICE[this.value1_];
                posY = 87;
                this.apdat_.Draw_plusMoney(g, 120, posY, addPrice, 9, 2);
                // The sparkle plays only from frame 40 up to 52. (elapsed %
                // 12) / 4 cycles 0, 1, 2, changing every 4 frames.
                if ((this.frame_ >= 40) && (this.frame_ < 52))
                {
                    int elapsed = this.frame_ - 40;
                    if (elapsed >= 0)
                    {
                        int effectFrame = (elapsed % 12) / 4;
                        this.apdat_.DrawSeb(g, 120, posY + 5, this.apdat_.resEffect_.seb[3], this.apdat_.resEffect_.img[6], effectFrame);
                    }
                }
            }
        }
        else if (this.type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
        {
            // Header of the animated challenge: the running total on the left and the target score
            // on the right.
            if (this.type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
            {
                HscData hscData = this.hscData_;
                // A player's score is added once their run reaches its score step; players take
                // the steps 1 to 3, 4 to 6 and 7 to 9 in turn, so player k counts from step 2 +
                // 3k. At step 5, players 0 and 1 are counted and player 2 is not.
                int total = 0;
                for (int k = 0; k < this.hscValue_.Length; k++)
                {
                    if (this.animeData_[0] >= (2 + (3 * k)))
                    {
                        total += this.hscValue_[k][0];
                    }
                }
                int totalWidth = 70;
                posX = 0x24;
                posY = 73;
                g.SetColor(SC_WINDOW_WHITE);
                g.DrawStringBold("合计", (float) posX, (float) (posY - 1), Graphics.GetColorOfRGB(0, 0, 0x99));
                g.SetColor(SC_WINDOW_BLACK);
                // The total is drawn at posX plus totalWidth,
                // which serves as a pixel offset here.
                this.apdat_.Draw_scoreValue(g, posX + totalWidth, posY, total, 20, 4);
                // The target is hscData.GetPurposeValue(), right-edged at 0x7d + 78 = 203 in the
                // same style as the total.
                int bestWidth = 78;
                posX = 0x7d;
                posY = 73;
                g.SetColor(SC_WINDOW_WHITE);
                g.DrawStringBold("最高得分", (float) posX, (float) (posY - 1), Graphics.GetColorOfRGB(0, 0, 0x99));
                g.SetColor(SC_WINDOW_BLACK);
                this.apdat_.Draw_scoreValue(g, posX + bestWidth, posY, hscData.GetPurposeValue(), 20, 4);
            }
            // In this branch type_ is always the animated challenge type, so baseGameData is set
            // from the challenge's game before GetMapchipData uses it.
            GameData plainGameData = null;
            BaseGameData baseGameData = null;
            if (this.type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
            {
                HscData hscData = this.hscData_;
                plainGameData = GameData.GetPlainGameData(hscData.game_);
                baseGameData = plainGameData.GetBaseGameData();
            }
            MapchipData mapchipData = baseGameData.GetMapchipData();
            // All three players use the same machine, at HSCPOS_X[k] and HSCPOS_Y.
            for (int k = 0; k < 3; k++)
            {
                int[] posXList = null;
                if (this.type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
                {
                    posXList = HSCPOS_X;
                }
                posX = posXList[k];
                posY = HSCPOS_Y;
                int[] displayMode = null;
                // A machine is animated only on page 0 during its player's playing and score steps
                // (1 and 2, 4 and 5, 7 and 8); otherwise displayMode stays null and the machine is
                // drawn still.
                if (this.page_ == 0)
                {
                    if (((k == 0) && ((this.animeData_[0] == 1) || (this.animeData_[0] == 2))) || ((k == 1) && ((this.animeData_[0] == 4) || (this.animeData_[0] == 5))) || ((k == 2) && ((this.animeData_[0] == 7) || (this.animeData_[0] == 8))))
                    {
                        displayMode = GameMachine.GetGameDisplayModeUpdate(baseGameData, this.frame_);
                    }
                }
                MapchipData.Draw_mapchip(g, posX, posY, 0, mapchipData, 1, displayMode, 0);
            }
            for (int k = 0; k < 3; k++)
            {
                // GameMachine.tempGDParam is a shared static array; it is cleared on every pass
                // and left with only bit 1 set in element 0, which is the state it keeps after
                // this method returns.
                for (int p = 0; p < GameMachine.tempGDParam.Length; p++)
                {
                    GameMachine.tempGDParam[p] = 0;
                }
                GameMachine.tempGDParam[0] = 0;
                GameMachine.tempGDParam[0] = BitUtil.On(GameMachine.tempGDParam[0], 1);
                GameMachine.tempGDParam[1] = 0;
                GameMachine.tempGDParam[2] = 0;
                int[] posXList = null;
                if (this.type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
                {
                    posXList = HSCPOS_X;
                }
                // Each player is placed at their machine plus the first offset of the game's
                // mapchip, offPos_[0].
                posX = posXList[k] + mapchipData.offPos_[0][0];
                posY = HSCPOS_Y + mapchipData.offPos_[0][1];
                GuestData guest = null;
                if (this.type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
                {
                    // udat_.hscGuestAry_ must hold at least three valid guest indices, one per
                    // machine, for this lookup to succeed.
                    guest = this.apdat_.guestData_[this.udat_.hscGuestAry_[k]];
                }
                // The seated animation is type 5, or type 6 for games whose preparation_ is 0;
                // during that player's playing step the latter becomes type 7.
                int animeType = 5;
                int animeIndex = 0;
                int direction = 0;
                if (baseGameData.preparation_ == 0)
                {
                    animeType = 6;
                }
                if ((this.type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER) && (this.page_ == 0))
                {
                    if (((k == 0) && (this.animeData_[0] == 1)) || ((k == 1) && (this.animeData_[0] == 4)) || ((k == 2) && (this.animeData_[0] == 7)))
                    {
                        if (baseGameData.preparation_ == 0)
                        {
                            animeType = 7;
                        }
                        // While playing, the animation index alternates every 4 frames, (frame_ %
                        // 8) / 4 giving 0 or 1.
                        animeIndex = (this.frame_ % 8) / 4;
                        int[] displayMode = GameMachine.GetGameDisplayModeUpdate(baseGameData, this.frame_);
                        // When bit 2 of the machine's display mode is set, the player is raised by
                        // displayMode[2] pixels, so they move together with the machine animation.
                        if (BitUtil.Check(displayMode[0], 2))
                        {
                            posY += -displayMode[2];
                        }
                        // hscValue_[k][6] chooses the playing effect; only 0 draws one, and its
                        // frame alternates every 2 ticks of animeData_[1] through (animeData_[1] %
                        // 4) / 2.
                        int effectType = this.hscValue_[k][6];
                        if (effectType == 0)
                        {
                            int effectFrame = (this.animeData_[1] % 4) / 2;
                            this.apdat_.DrawSeb(g, posX, posY, this.apdat_.resEffect_.seb[6], this.apdat_.resEffect_.img[0x12], effectFrame);
                        }
                    }
                }
                // A player counts as finished after their score step (step greater than 2, 5 or 8)
                // and on every page other than 0; finished players stand beside their machine at x
                // + 20 and y = 0x8f, facing direction 1, on animation 0.
                bool finished = false;
                if (this.type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
                {
                    if (this.page_ == 0)
                    {
                        if ((k == 0) && (this.animeData_[0] > 2))
                        {
                            finished = true;
                        }
                        else if ((k == 1) && (this.animeData_[0] > 5))
                        {
                            finished = true;
                        }
                        else if ((k == 2) && (this.animeData_[0] > 8))
                        {
                            finished = true;
                        }
                    }
                    else
                    {
                        finished = true;
                    }
                }
                if (finished)
                {
                    posX = posXList[k] + 20;
                    posY = 0x8f;
                    animeType = 0;
                    animeIndex = 0;
                    direction = 1;
                }
                // Pages 1 and 2 override the finished pose with the result: page 1 plays animation
                // 8 if IsAchieveHighScore holds and 10 if not; page 2 keeps animation 8 on
                // success, and on failure it holds the standing pose at index 0.
                if (this.type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
                {
                    if (this.page_ == 1)
                    {
                        if (this.IsAchieveHighScore(this.hscData_))
                        {
                            animeType = 8;
                        }
                        else
                        {
                            animeType = 10;
                        }
                        animeIndex = Human.GetAnimeIndex(animeType, this.frame_);
                    }
                    else if (this.page_ == 2)
                    {
                        if (this.IsAchieveHighScore(this.hscData_))
                        {
                            animeType = 8;
                            animeIndex = Human.GetAnimeIndex(animeType, this.frame_);
                        }
                        else
                        {
                            animeIndex = 0;
                        }
                    }
                }
                // The aura is drawn first at the final position, so the player covers it, in the
                // same way as in the gathering scene.
                if (guest.IsAura())
                {
                    int auraFrame = this.udat_.GetAuraFrame(this.frame2_);
                    this.apdat_.DrawSeb(g, posX, posY + 2, this.apdat_.resEffect_.seb[5], this.apdat_.resEffect_.img[10], auraFrame);
                }
                UserData.SetDispPlayerData(animeType, guest, animeIndex, direction, this.frame2_);
                UserData.DrawDispPlayer(g, posX, posY, 0, animeIndex);
                if ((this.type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER) && (this.page_ == 0))
                {
                    // On page 0 the machine's front frame is drawn over the player until that
                    // player's score step is over (step up to 2, 5 or 8), so the player appears
                    // seated inside it.
                    bool showMachineFrame = false;
                    if ((k == 0) && (this.animeData_[0] <= 2))
                    {
                        showMachineFrame = true;
                    }
                    else if ((k == 1) && (this.animeData_[0] <= 5))
                    {
                        showMachineFrame = true;
                    }
                    else if ((k == 2) && (this.animeData_[0] <= 8))
                    {
                        showMachineFrame = true;
                    }
                    if (showMachineFrame)
                    {
                        int machineX = HSCPOS_X[k];
                        int machineY = HSCPOS_Y;
                        // Only the drive, race and shooting games have such a front frame, using
                        // frame 8, 0 and 8 respectively; other games draw none.
                        if (baseGameData.id_ == BaseGameData.gameData_drive.id_)
                        {
                            this.apdat_.resMapChip_.seb[baseGameData.GetMapchipData().seb_].DrawFrame(g, (float) machineX, (float) machineY, this.apdat_.resMapChip_.img, 8, -1);
                        }
                        else if (baseGameData.id_ == BaseGameData.gameData_race.id_)
                        {
                            this.apdat_.resMapChip_.seb[baseGameData.GetMapchipData().seb_].DrawFrame(g, (float) machineX, (float) machineY, this.apdat_.resMapChip_.img, 0, -1);
                        }
                        else if (baseGameData.id_ == BaseGameData.gameData_shoting.id_)
                        {
                            this.apdat_.resMapChip_.seb[baseGameData.GetMapchipData().seb_].DrawFrame(g, (float) machineX, (float) machineY, this.apdat_.resMapChip_.img, 8, -1);
                        }
                    }
                }
                if (this.type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
                {
                    // During steps 1 to 9, step and playerIndex come from the same counter: step 5
                    // gives (5 - 1) % 3 = 1 and (5 - 1) / 3 = 1, so player 1 is at the score step.
                    // The gauge sits above the current player, 50 px up.
                    if ((this.animeData_[0] >= 1) && (this.animeData_[0] <= 9))
                    {
                        int step = (this.animeData_[0] - 1) % 3;
                        int playerIndex = (this.animeData_[0] - 1) / 3;
                        if (k == playerIndex)
                        {
                            int gaugeX = (posX - 0x12) + 4;
                            int gaugeY = posY - 50;
                            this.apdat_.DrawSeb(g, gaugeX, gaugeY, this.apdat_.resCom_.seb[64], this.apdat_.resCom_.img[290], 0);
                            // While playing (step 0), the level follows animeData_[1] across that
                            // step's length in ANIME_HIGHSCORE_CHALLENGE_NEWVER, mapped to 0..7
                            // and then lowered by one; the clamp caps it at 4. In the other steps
                            // the gauge stays at level 4.
                            int gaugeLevel = 4;
                            if (step == 0)
                            {
                                gaugeLevel = GameUtil.RateConvert(this.animeData_[1], 0, ANIME_HIGHSCORE_CHALLENGE_NEWVER[this.animeData_[0]], 0, 7, true);
                                gaugeLevel--;
                            }
                            gaugeLevel = AppData.ClampMax(gaugeLevel, 4);
                            // A level below 0, which happens at the start of play, draws no
                            // marker; otherwise the marker moves 5 px per level, reaching gaugeX +
                            // 22 at level 4.
                            if (gaugeLevel >= 0)
                            {
                                this.apdat_.DrawSeb(g, gaugeX + 2 + (5 * gaugeLevel), gaugeY + 9, this.apdat_.resCom_.seb[64], this.apdat_.resCom_.img[290], 1);
                            }
                        }
                    }
                    if (this.page_ == 0)
                    {
                        if (((k == 0) && (this.animeData_[0] == 1)) || ((k == 1) && (this.animeData_[0] == 4)) || ((k == 2) && (this.animeData_[0] == 7)))
                        {
                            // The opening bubble shows during the first 25 ticks of the playing
                            // step; hscValue_[k][3] picks its line from HSCFUKIDASHI_STR.
                            if (this.animeData_[1] <= 25)
                            {
                                this.apdat_.Draw_fukidashi(g, HSCFUKIDASHI_STR[this.hscValue_[k][3]], posX + 2, posY - 50);
                            }
                        }
                        if (((k == 0) && (this.animeData_[0] == 3)) || ((k == 1) && (this.animeData_[0] == 6)) || ((k == 2) && (this.animeData_[0] == 9)))
                        {
                            // The closing bubble shows during the first 40 ticks of the final
                            // step; hscValue_[k][4] picks the group and hscValue_[k][5] the line
                            // within HSCFUKIDASHI_END_STR.
                            if (this.animeData_[1] <= 40)
                            {
                                int endType = this.hscValue_[k][4];
                                int endIndex = this.hscValue_[k][5];
                                this.apdat_.Draw_fukidashi(g, HSCFUKIDASHI_END_STR[endType][endIndex], posX + 2, posY - 50);
                            }
                        }
                    }
                    else if ((this.page_ == 1) && (k == 1))
                    {
                        // On page 1 only the middle player speaks, and the line depends on whether
                        // the high score was reached.
                        if (this.IsAchieveHighScore(this.hscData_))
                        {
                            this.apdat_.Draw_fukidashi(g, "太好啦！", posX + 2, posY - 50);
                        }
                        else
                        {
                            this.apdat_.Draw_fukidashi(g, "真可惜", posX + 2, posY - 50);
                        }
                    }
                }
            }
            if (this.type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
            {
                // The rival frame is drawn last in this scene, at (0xbb, 0x88), in its plain
                // state.
                posX = 0xbb;
                posY = 0x88;
                this.Draw_eventCharaFrame(g, posX, posY, 2, 0, 2, 0);
            }
        }
        else if (this.type_ == TYPE_APLAN_TOP_NEWVER_P2)
        {
            // Activity proposal scene; the staff frames and guests are drawn only for display
            // patterns 0 and 1, and other patterns leave the scene empty.
            ActivityData activityData = this.activityData_;
            if ((activityData.dispPattern_ == 0) || (activityData.dispPattern_ == 1))
            {
                for (int k = 0; k < 2; k++)
                {
                    posX = 61 + (0x15 * k);
                    posY = 0x8e;
                    int frameType = 0;
                    int charaNo = 0;
                    if (k == 0)
                    {
                        charaNo = 1;
                    }
                    else if (k == 1)
                    {
                        charaNo = 0;
                    }
                    this.Draw_eventCharaFrame(g, posX, posY, charaNo, frameType, 1, 0);
                }
            }
            if ((activityData.dispPattern_ == 0) || (activityData.dispPattern_ == 1))
            {
                // Guests stand from x = 0x92 = 146, 0x16 = 22 px apart, facing direction 2, in the
                // still pose.
                for (int k = 0; k < this.GuestList.Size(); k++)
                {
                    posX = 0x92 + (0x16 * k);
                    posY = 0x8e;
                    GuestData guest = (GuestData) this.GuestList.ElementAt(k);
                    // Unlike the other scenes, this one passes frame_ rather than frame2_ to
                    // SetDispPlayerData.
                    UserData.SetDispPlayerData(0, guest, 0, 2, this.frame_);
                    UserData.DrawDispPlayer(g, posX, posY, 0, 0);
                    // Only the second guest speaks; the line is
                    // DISP_COMMENT[dispFukidashiType_][DISP_COMMENTINDEX], so a list with a single
                    // guest shows no bubble.
                    if (k == 1)
                    {
                        this.apdat_.Draw_fukidashi(g, ActivityData.DISP_COMMENT[activityData.dispFukidashiType_][ActivityData.DISP_COMMENTINDEX], posX, posY - 51);
                    }
                }
            }
        }
        else if (type == TYPE_TENANT_ITEM_ANIME)
        {
            // Machine upgrade scene: staff frames, the machine, the guests, and an icon dropping
            // onto the machine.
            g.ClipRect(30f, 66f, 180f, 82f, true);
            BaseGameData baseGameData = this.baseGameData_;
            for (int k = 0; k < 2; k++)
            {
                posX = 52 + (20 * k);
                posY = 137;
                int frameType = 0;
                int frameAnime = 0;
                int charaNo = 0;
                if (k == 0)
                {
                    charaNo = 1;
                }
                else if (k == 1)
                {
                    charaNo = 0;
                }
                // On page 1 the staff frames flash, switching every 3 frames through (frame_ % 6)
                // / 3.
                if (this.page_ == 1)
                {
                    frameType = 1;
                    frameAnime = (this.frame_ % 6) / 3;
                }
                this.Draw_eventCharaFrame(g, posX, posY, charaNo, frameType, 1, frameAnime);
            }
            posX = 0x78;
            posY = 0x77;
            int mapchipDataId = baseGameData.mapchipDataId_;
            MapchipData.DrawMapchip(g, posX - 30, posY, mapchipDataId, 0);
            if (this.page_ == 1)
            {
                // tenantItemCombi is mapped to the sprite frame: 0 gives 1, 1 gives 2, 2 gives 0
                // and -1 gives 3; any other value keeps frame 0.
                int combiType = 0;
                if (ItemData.tenantItemCombi == 0)
                {
                    combiType = 1;
                }
                else if (ItemData.tenantItemCombi == 1)
                {
                    combiType = 2;
                }
                else if (ItemData.tenantItemCombi == 2)
                {
                    combiType = 0;
                }
                else if (ItemData.tenantItemCombi == -1)
                {
                    combiType = 3;
                }
                posY = 0x93;
                // slideY goes from 0x11 = 17 down to 0 over frames 0 to 6, and the inner clip is
                // 17 px tall ending at posY, so the result sprite rises into view from below its
                // baseline.
                int slideY = GameUtil.RateConvert(this.frame_, 0, 6, 0x11, 0, true);
                // This clip is nested inside the scene clip; the PopClip right after the sprite
                // closes only this inner one.
                g.ClipRect(85f, (float) (posY - 17), 70f, 17f, true);
                this.apdat_.DrawSeb(g, 120, posY + slideY, this.apdat_.resCom_.seb[75], this.apdat_.resCom_.img[0x14d], combiType);
                g.PopClip();
            }
            // Guests stand from x = 168, 20 px apart, facing direction 2, all in the still pose.
            for (int k = 0; k < this.GuestList.Size(); k++)
            {
                GuestData guest = (GuestData) this.GuestList.ElementAt(k);
                posX = 168 + (20 * k);
                posY = 0x88;
                int animeType = 0;
                int animeIndex = 0;
                UserData.SetDispPlayerData(animeType, guest, animeIndex, 2, this.frame2_);
                UserData.DrawDispPlayer(g, posX, posY, 0, animeIndex);
            }
            // The icon falls from y = 70 to the landing point y = 115, and the page-1 sparkle
            // plays at that same landing point.
            int iconFromY = 70;
            int iconToY = 115;
            if (this.page_ == 0)
            {
                // On page 0, during step 1, the icon's y follows animeData_[1] across
                // ANIME_GAMESTREN[1] ticks; the icon is drawn 8 px above that y.
                if (this.animeData_[0] == 1)
                {
                    posY = GameUtil.RateConvert(this.animeData_[1], 0, ANIME_GAMESTREN[this.animeData_[0]], iconFromY, iconToY, true);
                    this.Draw_icon(g, 112, posY - 8, 1, 0);
                }
            }
            else if ((this.page_ == 1) && (this.frame_ < 12))
            {
                // (frame_ % 12) / 4 runs 0, 1, 2 across frames 0 to 11, so the sparkle plays once,
                // with each frame held for 4 frames.
                int effectFrame = (this.frame_ % 12) / 4;
                this.apdat_.DrawSeb(g, 120, iconToY, this.apdat_.resEffect_.seb[3], this.apdat_.resEffect_.img[6], effectFrame);
            }
            g.PopClip();
        }
        else if ((type == TYPE_DEVEL_NV_ANIME) || (type == TYPE_DEVEL_NV_DEVELSTART))
        {
            // Development and development-start scenes: staff frames on the right, the machine in
            // the middle, and the guests at work on the left.
            g.ClipRect(30f, 66f, 180f, 82f, true);
            GameData gameData = this.gameData_;
            for (int k = 0; k < 2; k++)
            {
                // The staff frames are mirrored compared with the other scenes, at x = 0xbc = 188
                // and 168.
                posX = 0xbc - (20 * k);
                posY = 137;
                int frameType = 0;
                int frameAnime = 0;
                int charaNo = 0;
                if (k == 0)
                {
                    charaNo = 1;
                }
                else if (k == 1)
                {
                    charaNo = 0;
                }
                // The development animation flashes the frames on page 1; the start scene always
                // uses frame type 3, switching every 6 frames through (frame_ % 12) / 6.
                if (type == TYPE_DEVEL_NV_ANIME)
                {
                    if (this.page_ == 1)
                    {
                        frameType = 1;
                        frameAnime = (this.frame_ % 6) / 3;
                    }
                }
                else if (type == TYPE_DEVEL_NV_DEVELSTART)
                {
                    frameType = 3;
                    frameAnime = (this.frame_ % 12) / 6;
                }
                this.Draw_eventCharaFrame(g, posX, posY, charaNo, frameType, 2, frameAnime);
                if ((type == TYPE_DEVEL_NV_DEVELSTART) && (k == 1))
                {
                    this.apdat_.Draw_fukidashi(g, "加油！", posX, posY - 52);
                }
            }
            posX = 0x78;
            posY = 0x77;
            int mapchipDataId = gameData.GetBaseGameData().mapchipDataId_;
            MapchipData.DrawMapchip(g, posX - 30, posY, mapchipDataId, 0);
            for (int k = 0; k < this.GuestList.Size(); k++)
            {
                GuestData guest = (GuestData) this.GuestList.ElementAt(k);
                // Guests stand from x = 57, 20 px apart, facing direction 1. In the development
                // animation they work (type 13) once animeData_[0] reaches step 1 on page 0; in
                // the start scene they always work, switching every 3 frames.
                posX = (52 + (20 * k)) + 5;
                posY = 0x88;
                int animeType = 0;
                int animeIndex = 0;
                if (type == TYPE_DEVEL_NV_ANIME)
                {
                    if ((this.page_ == 0) && (this.animeData_[0] >= 1))
                    {
                        animeType = 13;
                        animeIndex = Human.GetAnimeIndex(animeType, this.frame_);
                    }
                }
                else if (type == TYPE_DEVEL_NV_DEVELSTART)
                {
                    animeType = 13;
                    animeIndex = (this.frame_ % 6) / 3;
                }
                UserData.SetDispPlayerData(animeType, guest, animeIndex, 1, this.frame2_);
                UserData.DrawDispPlayer(g, posX, posY, 0, animeIndex);
            }
            int effectY = 115;
            if (type == TYPE_DEVEL_NV_ANIME)
            {
                // The completion sparkle plays over the first 12 frames of page 1, at the same
                // point y = 115 as in the upgrade scene.
                if ((this.page_ == 1) && (this.frame_ < 12))
                {
                    int effectFrame = (this.frame_ % 12) / 4;
                    this.apdat_.DrawSeb(g, 120, effectY, this.apdat_.resEffect_.seb[3], this.apdat_.resEffect_.img[6], effectFrame);
                }
            }
            g.PopClip();
        }
        else if (type == TYPE_DEVEL_NV_ANIME_ITEM)
        {
            // Improvement scene with a single developer; its staff frames switch to type 3 once
            // the step passes 4.
            g.ClipRect(30f, 66f, 180f, 82f, true);
            for (int k = 0; k < 2; k++)
            {
                posX = 190 - (20 * k);
                posY = 137;
                int frameType = 0;
                int frameAnime = 0;
                int charaNo = 0;
                if (k == 0)
                {
                    charaNo = 1;
                }
                else if (k == 1)
                {
                    charaNo = 0;
                }
                if (type == TYPE_DEVEL_NV_ANIME)
                {
                    if (this.page_ == 1)
                    {
                        frameType = 1;
                        frameAnime = (this.frame_ % 6) / 3;
                    }
                }
                else if (type == TYPE_DEVEL_NV_DEVELSTART)
                {
                    frameType = 3;
                    frameAnime = (this.frame_ % 12) / 6;
                }
                else if ((type == TYPE_DEVEL_NV_ANIME_ITEM) && (this.animeData_[0] > 4))
                {
                    // After step 4 the frames animate on the same 6-frame rule as the development
                    // start, and the second frame gets a success bubble.
                    frameType = 3;
                    frameAnime = (this.frame_ % 12) / 6;
                }
                this.Draw_eventCharaFrame(g, posX, posY, charaNo, frameType, 2, frameAnime);
                if ((type == TYPE_DEVEL_NV_DEVELSTART) && (k == 1))
                {
                    this.apdat_.Draw_fukidashi(g, "加油！", posX, posY - 52);
                }
                else if (((type == TYPE_DEVEL_NV_ANIME_ITEM) && (k == 1)) && (this.animeData_[0] > 4))
                {
                    this.apdat_.Draw_fukidashi(g, "太好啦！", posX, posY - 52);
                }
            }
            posX = 0x78;
            posY = 0x77;
            // The machine and the developer both come from the user's current development;
            // GetGameDevelGameData must return a game here.
            int mapchipDataId = this.udat_.GetGameDevelGameData().GetBaseGameData().mapchipDataId_;
            MapchipData.DrawMapchip(g, posX - 30, posY, mapchipDataId, 0);
            GuestData developer = this.udat_.GetGameDevelDeveloperData();
            posX = 70;
            posY = 0x88;
            int animeType = 0;
            int animeIndex = 0;
            // In step 1 the developer works, switching every 6 ticks of animeData_[1]; after step
            // 4 they cheer with animation 14 on the frame clock; in the steps between, and at step
            // 0, they stand still.
            if (type == TYPE_DEVEL_NV_ANIME_ITEM)
            {
                if (this.animeData_[0] == 1)
                {
                    animeType = 13;
                    animeIndex = (this.animeData_[1] % 12) / 6;
                }
                else if (this.animeData_[0] > 4)
                {
                    animeType = 14;
                    animeIndex = (this.frame_ % 12) / 6;
                }
            }
            // As in the gathering scene, the cheering animation gets an extra sprite under the
            // figure, 1 px above its feet.
            if (animeType == 14)
            {
                this.apdat_.DrawSeb(g, posX, posY - 1, this.apdat_.resHuman_.seb[0x11], this.apdat_.resHuman_.img[0], 1);
            }
            UserData.SetDispPlayerData(animeType, developer, animeIndex, 1, this.frame2_);
            UserData.DrawDispPlayer(g, posX, posY, 0, animeIndex);
            g.PopClip();
        }
        else if (this.type_ == TYPE_GENERATION_BONUSUP)
        {
            // The guest row here uses YOKOLINE_POS_L and YOKOLINE_POS_R and bounds the count to
            // the 2 to 10 range, unlike the 3 to 10 range in the gathering scene.
            int fromPos = GameUtil.RateConvert(this.GuestList.Size(), 2, 10, YOKOLINE_POS_L[0], YOKOLINE_POS_L[1], true);
            int toPos = GameUtil.RateConvert(this.GuestList.Size(), 2, 10, YOKOLINE_POS_R[0], YOKOLINE_POS_R[1], true);
            posY = 140;
            // A single guest is centred at x = 120; with the range pinned, the index mapping below
            // has 0 to 0 as its input range and still lands on 120.
            if (this.GuestList.Size() == 1)
            {
                fromPos = 120;
                toPos = 120;
            }
            for (int k = 0; k < this.GuestList.Size(); k++)
            {
                GuestData guest = (GuestData) this.GuestList.ElementAt(k);
                int guestX = 0;
                int offX = -2;
                int offY = 0;
                int animeType = 8;
                int animeIndex = Human.GetAnimeIndex(animeType, this.frame_);
                animeType = 8;
                animeIndex = Human.GetAnimeIndex(animeType, this.frame_);
                // As in the gathering scene, the index is spread from fromPos to toPos.
                guestX = GameUtil.RateConvert(k, 0, this.GuestList.Size() - 1, fromPos, toPos, true);
                int direction = 1;
                // The right half turns only when there is more than one guest, so a single centred
                // guest keeps facing direction 1.
                if ((k >= (this.GuestList.Size() / 2)) && (this.GuestList.Size() > 1))
                {
                    direction = 2;
                    offX = 2;
                }
                UserData.SetDispPlayerData(animeType, guest, animeIndex, direction, this.frame2_);
                UserData.DrawDispPlayer(g, guestX + offX, posY + offY, 0, animeIndex);
            }
            if ((this.page_ == 1) && (this.frame_ >= 40))
            {
                int occurIndex = this.value2_;
                // value2_ indexes GenerationData.EVENTOCCUR_DATA, whose column 1 is the amount
                // added here and also shown in the lower panel.
                int value = GenerationData.EVENTOCCUR_DATA[occurIndex][1];
                posY = 87;
                this.apdat_.Draw_plusMoney(g, 120, posY, value, 9, 2);
                if ((this.frame_ >= 40) && (this.frame_ < 52))
                {
                    int elapsed = this.frame_ - 40;
                    if (elapsed >= 0)
                    {
                        int effectFrame = (elapsed % 12) / 4;
                        this.apdat_.DrawSeb(g, 120, posY + 5, this.apdat_.resEffect_.seb[3], this.apdat_.resEffect_.img[6], effectFrame);
                    }
                }
            }
        }
        else if (this.type_ == TYPE_TM_P2)
        {
            // TM entry scene: the two staff frames on the left and the team members on the right.
            for (int k = 0; k < 2; k++)
            {
                posX = 67 + (20 * k);
                posY = 137;
                int frameType = 0;
                int frameAnime = 0;
                int charaNo = 0;
                if (k == 0)
                {
                    charaNo = 1;
                }
                else if (k == 1)
                {
                    charaNo = 0;
                }
                this.Draw_eventCharaFrame(g, posX, posY, charaNo, frameType, 1, frameAnime);
            }
            TMData tmData = this.tmData_;
            // Members stand from x = 0x8f = 143, 20 px apart; GetMemberNum() limits the loop, and
            // each ntmGuestData_ entry must index a guest.
            for (int k = 0; k < tmData.GetMemberNum(); k++)
            {
                posX = 0x8f + (k * 20);
                posY = 0x8a;
                GuestData member = this.apdat_.guestData_[tmData.ntmGuestData_[k]];
                UserData.SetDispPlayerData(0, member, 0, 2, this.frame_);
                UserData.DrawDispPlayer(g, posX, posY - 1, 0, 0);
                if (k == 0)
                {
                    string str = "结果以分晓！";
                    // The first member's line depends on tm_[2]: 1 to 3 picks one line, above 3
                    // another, and 0 or below keeps the default.
                    if ((tmData.tm_[2] >= 1) && (tmData.tm_[2] <= 3))
                    {
                        str = "报仇了！";
                    }
                    else if (tmData.tm_[2] > 3)
                    {
                        str = "好想赢啊！";
                    }
                    this.apdat_.Draw_fukidashi(g, str, posX, posY - 54);
                }
            }
        }
        if ((type == TYPE_VACATION_P2_CAP_FINISH) || (type == TYPE_GAMEROOM2_FINISH))
        {
            // Lower panel for the gathering and game room; baseY = 0xa7 = 167 is the caption line.
            baseY = 0xa7 - (windowOffset / 2);
            // Pages 0 to 2 use the dark backing; page 3 uses a framed box with two sprites at
            // fixed offsets from boxY = 165.
            if (this.page_ != 3)
            {
                this.Draw_blackBack(g, 9, baseY - 11, 0xde, 56);
            }
            else
            {
                int boxY = baseY - 2;
                this.apdat_.DrawBox(g, 0x1a, boxY - 0x17, 0xd6, (boxY - 0x17) + 0x2e, 1);
                this.apdat_.DrawSeb(g, 0xb3, boxY + 0x20, this.apdat_.resCom_.seb[6], this.apdat_.resCom_.img[6], 8);
                posX = 0xc7;
                posY = (boxY + 51) - 1;
                this.apdat_.DrawSeb(g, posX, posY, this.apdat_.resCom_.seb[0x30], this.apdat_.resCom_.img[0x7e], 0);
            }
            // On pages 0 and 1 the panel shows the status caption centred at x = 120 and a
            // progress bar 150 by 12 px centred below it.
            if ((this.page_ == 0) || (this.page_ == 1))
            {
                g.SetColor(SC_WINDOW_WHITE);
                string statusText = string.Empty;
                if (type == TYPE_GAMEROOM2_FINISH)
                {
                    statusText = "游戏交流会正在召开中";
                }
                else if (type == TYPE_VACATION_P2_CAP_FINISH)
                {
                    statusText = this.activityData_.name_ + "执行中";
                }
                g.DrawStringBold(statusText, 120f, (float) baseY, Graphics.GetColorOfRGB(0, 0, 0x99), 2);
                g.SetColor(SC_WINDOW_BLACK);
                int width = 150;
                int height = 12;
                posX = 120 - (width / 2);
                posY = baseY + 0x11;
                g.DrawImage(this.apdat_.resCom_.img[0x116], (float) posX, (float) posY, 0, 0, width, height);
                // The fill width follows frame_ across 0 to 80 frames and grows to width - 2 = 148
                // px; page 1 skips straight to the full 148 px.
                int barWidth = GameUtil.RateConvert(this.frame_, 0, 80, 0, width - 2, true);
                if (this.page_ == 1)
                {
                    barWidth = width - 2;
                }
                // Both the track and the fill come from the same image: the track from its top 12
                // rows and the fill from the 8 rows starting at row 12, inset 2 px into the track.
                g.DrawImage(this.apdat_.resCom_.img[0x116], (float) (posX + 2), (float) (posY + 2), 0, 12, barWidth, 8);
            }
            else if (this.page_ == 2)
            {
                this.Draw_effValue(g, this.type_);
            }
            else if (this.page_ == 3)
            {
                g.SetColor(SC_WINDOW_BLACK);
                this.textLay_.Draw(g, 36f, (float) (baseY - 5));
            }
            // The cursor appears on page 0 once frame 80 is reached, which is when the bar is
            // full; on page 2 when effData_[0] is 6; on page 3 after 40 frames; and never on page
            // 1.
            if (this.page_ == 0)
            {
                if (this.frame_ >= 80)
                {
                    this.Draw_btmCursor(g);
                }
            }
            else
            {
                switch (this.page_)
                {
                    case 2:
                        if (this.effData_[0] == 6)
                        {
                            this.Draw_btmCursor(g);
                        }
                        break;
                    case 3:
                        if (this.frame_ >= 40)
                        {
                            this.Draw_btmCursor(g);
                        }
                        break;
                }
            }
        }
        else if (type == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
        {
            // Lower panel for the animated challenge. Here page 1 holds the text layout and page 3
            // the parameter table, in the opposite order from the gathering panel.
            baseY = 0xa7 - (windowOffset / 2);
            // Pages 3 and 0 get a large box, page 2 the dark backing, and page 1 the framed box
            // with its two sprites.
            if (this.page_ == 3)
            {
                this.apdat_.DrawBox(g, 12, 0x88, 0xe3, 0xcd);
            }
            else if ((this.type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER) && (this.page_ == 0))
            {
                this.apdat_.DrawBox(g, 12, 0x88, 0xe3, 0xcd);
            }
            else if (this.page_ != 1)
            {
                this.Draw_blackBack(g, 9, baseY - 11, 0xde, 56);
            }
            else
            {
                int boxY = baseY - 2;
                this.apdat_.DrawBox(g, 0x1a, boxY - 0x17, 0xd6, (boxY - 0x17) + 0x2e, 1);
                this.apdat_.DrawSeb(g, 0xb3, boxY + 0x20, this.apdat_.resCom_.seb[6], this.apdat_.resCom_.img[6], 8);
                posX = 0xc7;
                posY = (boxY + 51) - 1;
                this.apdat_.DrawSeb(g, posX, posY, this.apdat_.resCom_.seb[0x30], this.apdat_.resCom_.img[0x7e], 0);
            }
            if (this.page_ == 0)
            {
                if (this.type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER)
                {
                    // On page 0 the caption names what is happening; scoreOffY is non-zero only at
                    // the score step, where it makes the number hop.
                    int scoreOffY = 0;
                    posY = baseY - 3;
                    string label = string.Empty;
                    // For steps 1 to 9 the caption is the current player's face and name, followed
                    // by one suffix while playing and another at the score and ending steps.
                    if ((this.animeData_[0] >= 1) && (this.animeData_[0] <= 9))
                    {
                        int step = (this.animeData_[0] - 1) % 3;
                        int playerIndex = (this.animeData_[0] - 1) / 3;
                        GuestData player = this.apdat_.guestData_[this.udat_.hscGuestAry_[playerIndex]];
                        label += player.name_;
                        if (step == 0)
                        {
                            label += "正在游戏中";
                        }
                        else
                        {
                            label += "的得分";
                        }
                        if (step == 1)
                        {
                            // At the score step the number follows a parabola of height 6 across
                            // that step's length, measured by animeData_[1].
                            scoreOffY = -((int) GameUtil.GetParabolaValue(6f, ANIME_HIGHSCORE_CHALLENGE_NEWVER[this.animeData_[0]], this.animeData_[1]));
                        }
                        // The line is centred at x = 120 with 18 px set aside for the face; for a
                        // 100 px label the width is 118, the face starts at x = 61 and the
                        // right-aligned text ends at x = 179.
                        int width = 0x12 + font.StringWidth(label);
                        g.SetColor(SC_WINDOW_BLACK);
                        posX = 120 - (width / 2);
                        this.Draw_charaBackRect(g, posX - 1, posY - 2, 0x10, 0x10);
                        this.Draw_charaClip(g, posX - 1, posY - 1, player.faceImg_, player.bodyImg_, 1, 15, 14);
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString(label, (float) (120 + (width / 2)), (float) posY, 4);
                    }
                    else if (this.animeData_[0] >= 10)
                    {
                        // After all runs, the caption is the total label preceded by the three
                        // players' faces, placed 16 px apart.
                        label = "的合计得分点";
                        // The width adds a 6 px gap and 0x30 = 48 px, three 16 px faces, to the
                        // label width, so the faces start at the left edge and the label ends at
                        // the right edge.
                        int width = (font.StringWidth(label) + 6) + 0x30;
                        g.SetColor(SC_WINDOW_BLACK);
                        g.DrawString(label, (float) (120 + (width / 2)), (float) posY, 4);
                        int startX = 120 - (width / 2);
                        for (int k = 0; k < this.udat_.hscGuestAry_.Length; k++)
                        {
                            GuestData player = this.apdat_.guestData_[this.udat_.hscGuestAry_[k]];
                            posX = (startX + (0x10 * k)) + 1;
                            this.Draw_charaBackRect(g, posX - 1, posY - 2, 0x10, 0x10);
                            this.Draw_charaClip(g, posX - 1, posY - 1, player.faceImg_, player.bodyImg_, 1, 15, 14);
                        }
                    }
                    // The score shown is a rolling random number during a playing step, the real
                    // score in that player's later steps, and the sum of all three after the runs;
                    // at step 0 it stays 0.
                    int score = 0;
                    if ((this.animeData_[0] >= 1) && (this.animeData_[0] <= 9))
                    {
                        if ((this.animeData_[0] == 1) || (this.animeData_[0] == 4) || (this.animeData_[0] == 7))
                        {
                            int targetScore = 0;
                            if (this.animeData_[0] == 1)
                            {
                                targetScore = this.hscValue_[0][0];
                            }
                            else if (this.animeData_[0] == 4)
                            {
                                targetScore = this.hscValue_[1][0];
                            }
                            else if (this.animeData_[0] == 7)
                            {
                                targetScore = this.hscValue_[2][0];
                            }
                            int digits = 0;
                            // The number of digits is the drawn width of the target divided by 6,
                            // and at least 2; digits 3 gives scale 1000 and GameUtil.Random(900) +
                            // 100, which changes every frame while the player is playing.
                            digits = AppData.ClampMin(font.StringWidth(string.Empty + targetScore) / 6, 2);
                            int scale = 1;
                            for (int k = 0; k < digits; k++)
                            {
                                scale *= 10;
                            }
                            score = GameUtil.Random(scale - (scale / 10)) + (scale / 10);
                        }
                        else if (this.animeData_[0] <= 3)
                        {
                            // Steps 2 and 3 show player 0's real score, 5 and 6 player 1's, and 8
                            // and 9 player 2's.
                            score = this.hscValue_[0][0];
                        }
                        else if (this.animeData_[0] <= 6)
                        {
                            score = this.hscValue_[1][0];
                        }
                        else if (this.animeData_[0] <= 9)
                        {
                            score = this.hscValue_[2][0];
                        }
                    }
                    else if (this.animeData_[0] >= 10)
                    {
                        for (int k = 0; k < this.hscValue_.Length; k++)
                        {
                            score += this.hscValue_[k][0];
                        }
                    }
                    posX = 110;
                    posY = (baseY + 0x15) - 1;
                    g.SetColor(SC_WINDOW_WHITE);
                    g.DrawStringBold("得分", (float) (posX - 0x2d), (float) posY, Graphics.GetColorOfRGB(0, 0, 0x99), 1);
                    // The score is right-edged at x = 110 + 0x2d + 0x13 = 174, and the hop offset
                    // from the score step moves only the number, not the label.
                    this.apdat_.Draw_scoreValue(g, (posX + 0x2d) + 0x13, posY + scoreOffY, score, 20, 4);
                    // Once all runs are over, every player is past their score step, so each
                    // player's own score is drawn above their standing spot, at their machine x +
                    // 20 and y = 92.
                    if (this.animeData_[0] >= 10)
                    {
                        for (int k = 0; k < 3; k++)
                        {
                            bool finished = false;
                            if ((k == 0) && (this.animeData_[0] > 2))
                            {
                                finished = true;
                            }
                            else if ((k == 1) && (this.animeData_[0] > 5))
                            {
                                finished = true;
                            }
                            else if ((k == 2) && (this.animeData_[0] > 8))
                            {
                                finished = true;
                            }
                            if (finished)
                            {
                                int[] posXList = HSCPOS_X;
                                posX = posXList[k] + 20;
                                posY = 91;
                                this.apdat_.Draw_scoreValue(g, posX, (posY - 40) + 0x29, this.hscValue_[k][0], 20, 2);
                            }
                        }
                    }
                }
            }
            else if (this.page_ == 2)
            {
                this.Draw_effValue(g, this.type_);
            }
            else if (this.page_ == 1)
            {
                g.SetColor(SC_WINDOW_BLACK);
                this.textLay_.Draw(g, 36f, (float) (baseY - 5));
            }
            if (this.page_ == 0)
            {
                // On page 0 the cursor appears only when the step counter equals 0x3e7, and at a
                // fixed spot.
                if ((this.type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER) && (this.animeData_[0] == 0x3e7))
                {
                    this.Draw_btmCursor(g, 0xd6, 0xcf);
                }
            }
            else
            {
                switch (this.page_)
                {
                    case 2:
                        if (this.effData_[0] == 6)
                        {
                            this.Draw_btmCursor(g);
                        }
                        break;
                    // On page 1 the cursor appears after 40 frames at (0xdd, 204), and on page 2
                    // when effData_[0] is 6.
                    case 1:
                        if (this.frame_ >= 40)
                        {
                            this.Draw_btmCursor(g, 0xdd, 204);
                        }
                        break;
                    // Page 3 draws a parameter table: a name column with one row per PARAM_NAME
                    // entry, plus one column per grGuestAry_ slot.
                    case 3:
                    {
                        // The columns are a 63 px name column and 44 px value columns; with three
                        // value columns the table is 62 + 132 = 194 px wide, and rows are 16 px
                        // tall from y = 0x97 = 151.
                        int nameWidth = 63;
                        int cellWidth = 0x2c;
                        int tableWidth = (nameWidth - 1) + (cellWidth * 3);
                        int rowHeight = 0x10;
                        baseX = 0x16;
                        baseY = 0x97;
                        g.SetColor(Graphics.GetColorOfRGB(0xd6, 0xec, 0xf4));
                        g.DrawRect((float) baseX, (float) baseY, (float) (nameWidth - 1), 56f);
                        // Each row draws its outline, the dividing line under it across the full
                        // table width, a pale name cell, the parameter icon and its name, and then
                        // the value cells.
                        for (int row = 0; row < GuestData.PARAM_NAME.Length; row++)
                        {
                            posY = baseY + (rowHeight * row);
                            g.SetColor(Graphics.GetColorOfRGB(0xd6, 0xec, 0xf4));
                            g.DrawRect((float) baseX, (float) posY, (float) (nameWidth - 1), (float) (rowHeight - 1));
                            g.DrawLine((float) baseX, (float) (posY + rowHeight), (float) ((baseX + tableWidth) - 1), (float) (posY + rowHeight), 1f);
                            g.SetColor(Graphics.GetColorOfRGB(0xff, 0xff, 0xdf));
                            g.FillRect((float) (baseX + 1), (float) (posY + 1), (float) (nameWidth - 2), (float) (rowHeight - 2));
                            this.Draw_icon(g, baseX + 2, posY, 0x13, row);
                            g.SetColor(SC_WINDOW_BLUE);
                            g.DrawString(GuestData.PARAM_NAME[row], (float) ((baseX + 2) + 0x12), (float) (posY + 2), 1);
                            // Every slot gets a cell outline, but an empty slot, marked -1, stops
                            // there, with no fill, bar or number.
                            for (int col = 0; col < this.udat_.grGuestAry_.Length; col++)
                            {
                                posX = (baseX + (nameWidth - 1)) + (cellWidth * col);
                                g.SetColor(Graphics.GetColorOfRGB(0xd6, 0xec, 0xf4));
                                g.DrawRect((float) posX, (float) posY, (float) (cellWidth - 1), (float) (rowHeight - 1));
                                if (this.udat_.grGuestAry_[col] == -1)
                                {
                                    continue;
                                }
                                // GuestParamList is indexed by column here, and each entry is an
                                // int[][] with one array per parameter row; element [4] is the
                                // value shown and element [1] the value it is compared with.
                                int[][] guestParam = (int[][]) this.GuestParamList.ElementAt(col);
                                int value = guestParam[row][4];
                                int numColor = 13;
                                // A value that differs from element [1] is drawn in number colour
                                // 15 instead of 13, marking the rows that changed.
                                if (guestParam[row][1] != value)
                                {
                                    numColor = 15;
                                }
                                g.SetColor(Graphics.GetColorOfRGB(0x39, 0x39, 70));
                                g.FillRect((float) (posX + 1), (float) (posY + 1), (float) (cellWidth - 2), (float) (rowHeight - 2));
                                int valueMax = GuestData.PARAM_VALUE_MAX[row];
                                // The bar fills the inner width (0x2c - 2 = 42 px) in proportion
                                // to the value over PARAM_VALUE_MAX[row]. Example: half the
                                // maximum gives 21 px.
                                int barWidth = GameUtil.RateConvert(value, 0, valueMax, 0, cellWidth - 2, true);
                                // Rows 0 to 4 each have their own bar colour; a row past 4 keeps
                                // the dark cell colour set just before, so its bar does not stand
                                // out.
                                if (row == 0)
                                {
                                    g.SetColor(Graphics.GetColorOfRGB(0xfc, 54, 0));
                                }
                                else if (row == 1)
                                {
                                    g.SetColor(Graphics.GetColorOfRGB(84, 0xbc, 0xff));
                                }
                                else if (row == 2)
                                {
                                    g.SetColor(Graphics.GetColorOfRGB(103, 0xff, 0x79));
                                }
                                else if (row == 3)
                                {
                                    g.SetColor(Graphics.GetColorOfRGB(0xf8, 0xf8, 0xf8));
                                }
                                else if (row == 4)
                                {
                                    g.SetColor(Graphics.GetColorOfRGB(0xff, 0xfb, 0));
                                }
                                g.FillRect((float) (posX + 1), (float) (posY + 1), (float) barWidth, (float) (rowHeight - 2));
                                // The number is centred in the cell, 3 px below the row top, and
                                // drawn over the bar.
                                this.apdat_.DrawNumImage(g, numColor, (long) value, posX + (cellWidth / 2), posY + 3, 0, 2);
                            }
                        }
                        // The slot's face goes 13 px above the table, centred on its column: the
                        // column's left edge + 22 - 8.
                        for (int col = 0; col < this.udat_.grGuestAry_.Length; col++)
                        {
                            posX = ((baseX + (nameWidth - 1)) + (cellWidth * col)) + (cellWidth / 2) - 8;
                            posY = baseY - 13;
                            if (this.udat_.grGuestAry_[col] == -1)
                            {
                                continue;
                            }
                            GuestData guest = this.apdat_.guestData_[this.udat_.grGuestAry_[col]];
                            this.Draw_charaBackRect(g, posX - 1, posY - 2, 0x10, 0x10);
                            this.Draw_charaClip(g, posX - 1, posY - 1, guest.faceImg_, guest.bodyImg_, 1, 15, 14);
                        }
                        // The cursor waits for IsFinishGRSimpleAnime to report that the table
                        // animation is done.
                        if (this.IsFinishGRSimpleAnime())
                        {
                            this.Draw_btmCursor(g, 0xd8, 0xd1);
                        }
                        break;
                    }
                }
            }
        }
        else if (type == TYPE_DEVEL_NV_DEVELSTART)
        {
            // The development-start panel shows two fixed centred lines, the first built from the
            // game's name, and the cursor shows at once.
            baseY = 0xa5;
            g.SetColor(SC_WINDOW_BLACK);
            g.DrawString(this.gameData_.name_ + "的研发", 120f, (float) baseY, 2);
            g.DrawString("开始啦！！", 120f, (float) (baseY + 22), 2);
            this.Draw_btmCursor(g);
        }
        else if ((type == TYPE_DEVEL_NV_ANIME_ITEM) || (type == TYPE_DEVEL_NV_ANIME_STUDY))
        {
            // The improvement and study panels show one centred line: the game icon, the game name
            // and a fixed suffix.
            GameData develGameData = this.udat_.GetGameDevelGameData();
            string suffix = "改良中";
            // Width is 18 px for the icon plus both text widths; with a 60 px name and a 36 px
            // suffix the width is 114, so the icon starts at x = 63, the name at 81, and the
            // suffix ends right-aligned at 177.
            int width = 18 + font.StringWidth(develGameData.name_) + font.StringWidth(suffix);
            baseX = 120 - (width / 2);
            baseY = 176;
            g.SetColor(SC_WINDOW_BLACK);
            this.Draw_icon(g, baseX, baseY - 2, 6, develGameData.GetBaseGameData().icon_);
            g.DrawString(develGameData.name_, (float) (baseX + 18), (float) baseY);
            g.DrawString(suffix, (float) (baseX + width), (float) baseY, 4);
        }
        else if (type == TYPE_ASSO_CHALLENGE)
        {
            // The confirmation panel shows the game and difficulty row, the cost row and two
            // buttons.
            HscData hscData = this.hscData_;
            BaseGameData baseGameData = this.apdat_.baseGameData_[hscData.game_];
            baseX = 120;
            baseY = 159;
            posX = 30;
            posY = baseY;
            // The name starts after the game icon; nameX = 30 + 38 - 23 = 45, and the name itself
            // at 65.
            int nameX = (posX + 38) - 23;
            // Row 2: the game and its members (69).
            if (this.select_ == 2) { g.SetColor(SC_WINDOW_SELECT); g.FillRect(posX - 7, posY - 3, 194, BTMMSG_H); }
            // The row's touch area is registered on every frame, whether or not it is selected,
            // with code 131072 | 2.
            GameView.AddTouch(g, 3, posX - 7, posY - 3, 194, BTMMSG_H, 131072 | 2);
            this.Draw_icon(g, nameX, posY - 2, 6, baseGameData.icon_);
            g.SetColor(SC_WINDOW_BLACK);
            g.DrawString(baseGameData.name_, (float) (nameX + 20), (float) posY);
            // The difficulty label is drawn at x = 96 + 27 = 123 and its icon 28 px further right;
            // the icon frame is rank_ + 2.
            int rankX = (posX + 106) - 10;
            g.SetColor(SC_WINDOW_BLACK);
            g.DrawString("难度", (float) (rankX + 27), (float) posY);
            this.Draw_icon(g, rankX + 27 + 28, posY - 1, 23, hscData.rank_ + 2);
            baseX = 70;
            baseY = 177;
            g.SetColor(SC_WINDOW_BLACK);
            // COSTMODE 1 shows the cost as money; COSTMODE 0 shows a heart icon and the number;
            // any other mode shows no cost row.
            if (HscData.COSTMODE == 1)
            {
                g.DrawString("消耗", (float) baseX, (float) baseY);
                this.apdat_.Draw_money(g, 170, baseY + 1, (long) hscData.GetCost(), 11, 4);
            }
            else if (HscData.COSTMODE == 0)
            {
                this.Draw_icon(g, (baseX - 18) - 7, baseY - 2, 18, 0);
                g.DrawString("消耗", (float) ((baseX - 7) + 2), (float) baseY);
                int numColor = 18;
                // The number is drawn in colour 14 instead of 18 when ChPayHeart reports that the
                // user cannot pay the cost.
                if (!this.udat_.ChPayHeart(hscData.GetCost()))
                {
                    numColor = 14;
                }
                this.apdat_.DrawNumImage(g, numColor, (long) hscData.GetCost(), 180, baseY + 1, 0, 4);
            }
            // The two buttons sit at x = 120 - 45 = 75 and 165; the button whose index equals
            // select_ is drawn selected, and k is also passed as its touch code.
            baseY = 192;
            int buttonOff = 45;
            for (int k = 0; k < 2; k++)
            {
                posX = (120 - buttonOff) + ((2 * buttonOff) * k);
                posY = baseY;
                string str = (k != 0) ? "重新考虑" : "挑战";
                bool selected = k == this.select_;
                this.Draw_btmMsg_touch(g, str, posX, posY, selected, selected, SC_WINDOW_BLACK, k);
            }
        }
        else if (this.type_ == TYPE_APLAN_TOP_NEWVER_P2)
        {
            // The activity panel shows its explanation centred at y = 165 and two buttons at x =
            // 76 and 164 on y = 186, selected by select_ in the same way.
            baseY = 158;
            posY = (baseY + 18) - 11;
            g.SetColor(SC_WINDOW_BLACK);
            ActivityData activityData = this.activityData_;
            g.DrawString(activityData.explain_, 120f, (float) posY, 2);
            posY = (baseY + 34) - 6;
            int buttonOff = 44;
            for (int k = 0; k < 2; k++)
            {
                posX = (120 - buttonOff) + ((2 * buttonOff) * k);
                string str = (k != 0) ? "重新考虑" : "执行";
                bool selected = k == this.select_;
                this.Draw_btmMsg_touch(g, str, posX, posY, selected, selected, SC_WINDOW_BLACK, k);
            }
        }
        else if (type == TYPE_TENANT_ITEM_ANIME)
        {
            // The upgrade panel shows only the effect values; the cursor appears on page 1 once
            // effData_[0] reaches 6.
            baseY = 0xa7 - (windowOffset / 2);
            this.Draw_effValue(g, this.type_);
            if ((this.page_ == 1) && (this.effData_[0] == 6))
            {
                this.Draw_btmCursor(g);
            }
        }
        else if (type == TYPE_DEVEL_NV_ANIME)
        {
            baseY = 0xa7 - (windowOffset / 2);
            // On page 0 the panel shows a single fixed line; page 1 reveals a two-line result.
            if (this.page_ == 0)
            {
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString("游戏研发中", 120f, (float) (baseY + 8), 2);
            }
            else if (this.page_ == 1)
            {
                // The caption is revealed top-down by a clip that grows from 0 to
                // 58 px between frames 5 and 40. That is also when the cursor
                // appears.
                int clipHeight = GameUtil.RateConvert(this.frame_, 5, 40, 0, 58, true);
                // SetClip is used here rather than ClipRect, and is still closed with PopClip.
                g.SetClip(0f, (float) baseY, 240f, (float) clipHeight);
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString("开发出", 120f, (float) baseY, 2);
                g.DrawString("新游戏啦", 120f, (float) (baseY + 0x11), 2);
                g.PopClip();
            }
            if (this.page_ == 0)
            {
                // On page 0 the cursor appears when the step counter equals 0x3e7 and is given
                // frame_; on page 1 it is given frame_ - 40, so that value starts at 0 when the
                // cursor first shows.
                if (this.animeData_[0] == 0x3e7)
                {
                    this.Draw_btmCursor(g, this.frame_);
                }
            }
            else if ((this.page_ == 1) && (this.frame_ >= 40))
            {
                this.Draw_btmCursor(g, this.frame_ - 40);
            }
        }
        else if (this.type_ == TYPE_GENERATION_BONUSUP)
        {
            baseY = 0x98;
            // Same reveal as the development result: the clip grows from 0 to 58 px between frames
            // 5 and 40, starting at y = 0x98.
            int clipHeight = GameUtil.RateConvert(this.frame_, 5, 40, 0, 58, true);
            g.SetClip(0f, (float) baseY, 240f, (float) clipHeight);
            string s = string.Empty;
            int width = 0;
            int generation = this.value1_;
            // value1_ is the generation shown; its sprite frame in seb[74] supplies sprite[4],
            // which enters the width of the centred line.
            int[] sprite = this.apdat_.resCom_.seb[74].GetSprite(generation, 0);
            int occurIndex = this.value2_;
            int price = GenerationData.EVENTOCCUR_DATA[occurIndex][1];
            int popularity = GenerationData.EVENTOCCUR_DATA[occurIndex][0];
            if (this.page_ == 0)
            {
                posY = baseY + 12;
                s = "的年龄段人气";
                // The line is the generation icon (18 px), the generation sprite, a 4 px gap and
                // the text, centred on x = 120 with the text right-aligned to the right edge.
                width = (18 + sprite[4]) + 4 + font.StringWidth(s);
                this.Draw_icon(g, 120 - (width / 2), posY - 2, 8, generation);
                this.apdat_.DrawSeb(g, (120 - (width / 2)) + 0x12, posY, this.apdat_.resCom_.seb[74], this.apdat_.resCom_.img[330], generation);
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(s, (float) (120 + (width / 2)), (float) posY, 4);
                posY = (baseY + 12) + 0x16;
                g.SetColor(SC_WINDOW_BLACK);
                // DrawString2 reads the co tag as a colour span, so only the popularity number is
                // coloured.
                g.DrawString2("<co=0065FF>" + popularity + "</co>突破啦!!", 120f, (float) posY, 2);
            }
            else
            {
                // Page 1 uses three lines, 0x12 = 18 px apart: the lead-in, the generation line
                // with its own suffix, and the price increase.
                posY = baseY + 7;
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString("在高人气的推动下", 120f, (float) posY, 2);
                posY += 0x12;
                s = "的使用费";
                width = (18 + sprite[4]) + 4 + font.StringWidth(s);
                this.Draw_icon(g, 120 - (width / 2), posY - 2, 8, generation);
                this.apdat_.DrawSeb(g, (120 - (width / 2)) + 0x12, posY, this.apdat_.resCom_.seb[74], this.apdat_.resCom_.img[330], generation);
                g.SetColor(SC_WINDOW_BLACK);
                g.DrawString(s, (float) (120 + (width / 2)), (float) posY, 4);
                posY += 0x12;
                s = "上升了!!";
                // The money part is given 8 px per figure of the price plus 16 px, and 2 px of
                // space before the text; if GetFig returns 3 it takes 40 px.
                width = ((AppData.GetFig(price) * 8) + 0x10) + 2 + font.StringWidth(s);
                this.apdat_.Draw_plusMoney(g, 120 - (width / 2), posY + 1, price, 9, 1);
                g.DrawString(s, (float) (120 + (width / 2)), (float) posY, 4);
            }
            g.PopClip();
            // The cursor appears at frame 40, when the clip has grown to its full height.
            if (this.frame_ >= 40)
            {
                this.Draw_btmCursor(g);
            }
        }
        else if (type == TYPE_ASSO_CHALLENGE_BONUS)
        {
            baseY = 0xa5;
            HscData hscData = this.hscData_;
            BaseGameData baseGameData = this.apdat_.baseGameData_[hscData.game_];
            // The same RANKUP_ADDPRICE entry as in the upper scene's plus-money figure, with rank
            // taken from value1_ as well.
            int addPrice = HscData.RANKUP_ADDPRICE[this.value1_];
            int rank = this.value1_;
            g.SetColor(SC_WINDOW_BLACK);
            baseY = 0x9a;
            // Same reveal clip as the other result panels, from y = 0x9a, before the content is
            // drawn lower at 0x9e.
            int clipHeight = GameUtil.RateConvert(this.frame_, 5, 40, 0, 58, true);
            g.ClipRect(0f, (float) baseY, 240f, (float) clipHeight, true);
            baseY = 0x9e;
            // Draws rank + 1 stars out of 5, centred at x = 120.
            this.Draw_star(g, 120, baseY, rank + 1, 5, 2);
            baseY += 0x12;
            g.SetColor(SC_WINDOW_BLACK);
            string kindText = "种类";
            string nameText = baseGameData.name_;
            string text = "的";
            // The kind line is measured in full before drawing so it can be centred: label, 6 px
            // gap, 18 px for the icon, the name and the trailing particle.
            int lineWidth = (((font.StringWidth(kindText) + 6) + 0x10) + 2) + font.StringWidth(nameText) + font.StringWidth(text);
            int lineX = 120 - (lineWidth / 2);
            g.SetColor(SC_WINDOW_BLACK);
            g.DrawString(kindText, (float) lineX, (float) baseY);
            // Each part advances lineX by its own width, so the pieces join end to end starting at
            // lineX.
            lineX += font.StringWidth(kindText) + 6;
            this.Draw_icon(g, lineX, baseY - 2, 6, baseGameData.icon_);
            // The icon takes 0x12 = 18 px, the same as the 0x10 + 2 counted for it in lineWidth.
            lineX += 0x12;
            g.SetColor(SC_WINDOW_BLACK);
            // Only the game name is coloured, using the DrawString2 colour tag.
            g.DrawString2("<co=0064FF>" + nameText + "</co>", (float) lineX, (float) baseY);
            lineX += font.StringWidth(nameText);
            g.SetColor(SC_WINDOW_BLACK);
            g.DrawString(text, (float) lineX, (float) baseY);
            baseY += 0x12;
            g.SetColor(SC_WINDOW_BLACK);
            // The final line gives the added price inside the same colour tag, centred at x = 120.
            g.DrawString2("使用费<co=0064FF>" + addPrice + "日元</co>提升啦!!", 120f, (float) baseY, 2);
            g.PopClip();
            if (this.frame_ >= 40)
            {
                this.Draw_btmCursor(g);
            }
        }
        else if (this.type_ == TYPE_TM_P2)
        {
            TMData tmData = this.tmData_;
            // The TM panel has two 17 px rows from y = 168: the team's explanation, then the two
            // buttons at x = 76 and 164.
            baseY = 168;
            for (int k = 0; k < 2; k++)
            {
                posY = baseY + (0x11 * k);
                if (k == 0)
                {
                    // The explanation goes through TextLayout.Draw centred at x = 120 in the
                    // window's black, with -1 for both size arguments.
                    TextLayout.Draw(g, tmData.explain_, 120f, (float) posY, -1f, -1f, SC_WINDOW_BLACK, 6, 2);
                }
                else if (k == 1)
                {
                    int buttonOff = 0x2c;
                    for (int b = 0; b < 2; b++)
                    {
                        posX = (120 - buttonOff) + ((2 * buttonOff) * b);
                        string str = (b != 0) ? "重新考虑" : "出场";
                        bool selected = b == this.select_;
                        this.Draw_btmMsg_touch(g, str, posX, posY, selected, selected, SC_WINDOW_BLACK, b);
                    }
                }
            }
        }
        // Full-screen touch handling is used while the frame has no buttons to press: the
        // challenge run and the gathering or game-room progress on page 0, and the improvement and
        // study panels.
        bool fullTouch = false;
        if (((this.type_ == TYPE_ASSO_CHALLENGE_ANIME_NEWVER) && (this.page_ == 0)) || (this.type_ == TYPE_DEVEL_NV_ANIME_ITEM) || (this.type_ == TYPE_DEVEL_NV_ANIME_STUDY) || (((this.type_ == TYPE_VACATION_P2_CAP_FINISH) || (this.type_ == TYPE_GAMEROOM2_FINISH)) && (this.page_ == 0)))
        {
            fullTouch = true;
        }
        // Exactly one touch registration is made per frame, after all drawing, so it covers
        // whatever this frame put on screen.
        if (fullTouch)
        {
            GameView.AddTouch(5, 0x10014);
        }
        else
        {
            // Every other state registers touch option 2; the buttons drawn above add their own
            // touch areas through Draw_btmMsg_touch.
            GameView.AddTouch(2, kairo.unity.surface.TouchOption.Create(2));
        }
    }
}
}
