/*
 * Keeps one shared table of DALI command definitions and uses it to turn a chosen command into a
 * two-byte frame, send it through a CDALIControl, and log the exchange. A constructor fills the
 * static clsCmdlist array, and every instance reads that same array. The CGet_ lookups scan the
 * array front to back by name or number to get a command's number, label, kind or range string.
 * CWrite_ManCmd builds the address and data bytes from the command number and asks CGet_CmdKind
 * whether to send once or twice. After each send it logs the label, both bytes in binary and the
 * formatted answer. The table must be built before any lookup or send, because every lookup reads
 * clsCmdlist directly.
 */
using System;
using System.Windows.Forms;

namespace DALI
{
    public class CCmdList : IDisposable
    {
        /// <summary>
        /// Static, so the table is shared by all instances, and each construction of a CCmdList
        /// replaces it for everyone. It stays null until a constructor runs, and any lookup before
        /// that throws.
        /// </summary>
        public static CCmd[] clsCmdlist;

        /// <summary>
        /// Bus access used by CWrite_ManCmd for every frame. Only the CDALIControl constructor sets
        /// it, so an instance made with the parameterless constructor has nothing to send through.
        /// </summary>
        public CDALIControl m_dalictrl;
        /// <summary>
        /// Optional log window. Nothing sets it here, so callers assign it after construction, and
        /// sends go unlogged while it is null or already disposed.
        /// </summary>
        public frmLog m_logform;
        public static int ActualFlg = 0;
        public static int CommandKind = 0;

        public void initialize()
        {
        }

        /// <summary>
        /// Linear search by label. The match is exact and case-sensitive, including the leading
        /// spaces, so "0: OFF" does not find "  0: OFF". The first match wins, and a miss returns
        /// -1.
        /// </summary>
        public int CGet_CmdNumber(string CommandName)					//clsCmdlist
        {																//clsCmdlist
            int x = 0;//loop count
            while (x < clsCmdlist.Length)									//clsCmdlist
            {
                if (clsCmdlist[x].CmdName == CommandName)				//clsCmdlist
                    return clsCmdlist[x].CmdNumber;						//clsCmdlist

                x++;
            }
            return -1;					//clsCmdlist
        }

        /// <summary>
        /// Reverse lookup by number. The first entry with that number wins, so looking up 0 returns
        /// "  0: OFF" before any later entry numbered 0. A miss returns the padded "Undefined
        /// Command" text, which CWrite_ManCmd trims before logging.
        /// </summary>
        public string CGet_CmdName(int CommandNumber)				//clsCmdlist
        {
            int x = 0;//loop count
            while (x < clsCmdlist.Length)								//clsCmdlist
            {
                if (clsCmdlist[x].CmdNumber == CommandNumber)			//clsCmdlist
                    return clsCmdlist[x].CmdName;						//clsCmdlist

                x++;													//clsCmdlist
            }															//clsCmdlist
            return "     Undefined Command";//clsCmdlist
        }

        /// <summary>
        /// Kind decides how often CWrite_ManCmd sends the frame. A miss returns -1, which is never
        /// 2, so an unknown command is sent once.
        /// </summary>
        public int CGet_CmdKind(int CommandNumber)				//clsCmdlist
        {
            int x = 0;//loop count
            while (x < clsCmdlist.Length)								//clsCmdlist
            {
                if (clsCmdlist[x].CmdNumber == CommandNumber)			//clsCmdlist
                    return clsCmdlist[x].CmdKind;						//clsCmdlist

                x++;													//clsCmdlist
            }															//clsCmdlist
            return -1;					//clsCmdlist
        }

        /// <summary>
        /// コマンドの送信 DAPC(999)は(アドレス&0xFE, データ)、255以下は(アドレス, コマンド)、
        /// 256以上の特殊コマンドは(0xA1 + ((コマンド-256)<<1), データ)のフレームを送る。
        /// 設定コマンド(種別2)は2回送信する。戻り値 応答値 -1:応答なし -2:衝突
        /// </summary>
        public int CWrite_ManCmd(int command, int address, int data)
        {
            int adrByte;
            int dataByte;
            int answer = -1;
            int count = 1;

            // The frame bytes depend on the number range. 999 is the direct-level form, 0 to 255
            // put the command in the data byte, and anything higher maps to an address-byte code.
            if (command == 999)
            {
                // Clears the lowest bit of the address and keeps the other bits. For example,
                // address 0x05 becomes 0x04 and 0xFF becomes 0xFE, and the caller's data goes out
                // as the level.
                adrByte = address & 0xFE;
                dataByte = data;
            }
            else if (command <= 255)
            {
                // Here the caller's data argument is ignored, and the command number itself
                // becomes the second byte.
                adrByte = address;
                dataByte = command;
            }
            else
            {
                // Every second address-byte value from 0xA1 upward. For example, 256 gives 0xA1,
                // 258 gives 0xA1 + (2<<1) = 0xA5, and 275 gives 0xA1 + 38 = 0xC7. The numbers
                // missing from the table, such as 262, would still map to a byte here.
                adrByte = 0xA1 + ((command - 256) << 1);
                dataByte = data;
            }

            // Entries of kind 2 go out twice back to back, with the same bytes each time.
            if (CGet_CmdKind(command) == 2)
            {
                count = 2;
            }
            for (int n = 0; n < count; n++)
            {
                // For a doubled command, answer is overwritten by the second send, so only the
                // last answer reaches the caller.
                answer = m_dalictrl.Send(adrByte, dataByte);
                // Checking IsDisposed keeps the code from writing to a log window the user has
                // already closed. Each of the two sends of a doubled command gets its own log
                // line.
                if (m_logform != null && !m_logform.IsDisposed)
                {
                    m_logform.AddLog(CGet_CmdName(command).Trim() + "  " + CmdToStringBased2(adrByte, dataByte)
                        + "  " + CAnswerToString(answer));
                }
            }
            // When count is 1 this is the only send's result. The initial -1 is never returned,
            // because the loop always runs at least once.
            return answer;
        }

        // 応答の表示文字列
        public string CAnswerToString(int answer)
        {
            // -1 and -2 are turned into words before the numeric path, so they never appear as
            // binary text.
            if (answer == -1)
            {
                return "no answer";
            }
            if (answer == -2)
            {
                return "collision";
            }
            // Shows the value in decimal and as at least 8 binary digits, for example 5 gives "5
            // (00000101)". Other negative values print as 32 two's-complement digits, because the
            // padding only lengthens.
            return answer.ToString() + " (" + System.Convert.ToString(answer, 2).PadLeft(8, '0') + ")";
        }

        /// <summary>
        /// Formats an address/data pair for the log, for example (0xA5, 0x10) gives "10100101
        /// 00010000". A value above 255 produces more than 8 digits and is not cut.
        /// </summary>
        public String CmdToStringBased2(Int32 cmd1, Int32 cmd2)
        {
            String str = null;
            String strOut = null;

            str = System.Convert.ToString(cmd1, 2).PadLeft(8, '0');
            strOut = str;
            str = System.Convert.ToString(cmd2, 2).PadLeft(8, '0');

            strOut = strOut + "  " + str;

            return strOut;
        }

        /// <summary>
        /// Returns the range string for a command, for example "BGSQ" for a query or "D" for 257. A
        /// miss returns an empty string instead of null.
        /// </summary>
        public string CGet_CmdRange(int CommandNumber)						//clsCmdlist
            {																//clsCmdlist
            int x = 0;//loop count
            while (x < clsCmdlist.Length)									//clsCmdlist
            {
                if (clsCmdlist[x].CmdNumber == CommandNumber)				//clsCmdlist
                    return clsCmdlist[x].CmdRange;							//clsCmdlist

                x++;														//clsCmdlist
            }															//clsCmdlist
            return "";					//clsCmdlist
        }

        /// <summary>
        /// Builds the shared table. Rebuilding replaces the static array, so CCmd objects held by
        /// earlier callers are no longer in it.
        /// </summary>
        public CCmdList()
        {
            // 265 slots, of which 162 are filled below. The remaining 103 keep the CCmd default
            // values.
            clsCmdlist = new CCmd[265];						//clsCmdlist

            int i;
            for (i = 0; i < clsCmdlist.Length; i++)				//clsCmdlist
            {
                // Every slot gets an object before any lookup, so the scans over the full length
                // never meet a null element, including the unfilled tail.
                clsCmdlist[i] = new CCmd();
            }

            // i is reused as the write position, and each Set_Property line below fills the next
            // slot in order.
            i = 0;								//clsCmdlist
            // The second value matches the number in each label. The lookups above search on it,
            // and 999 is the value CWrite_ManCmd treats as the direct-level frame.
            clsCmdlist[i++].Set_Property( 1,999, "  -: DIRECT ARC POWER CONTROL","BGSD");		//N3
            clsCmdlist[i++].Set_Property( 1,  0, "  0: OFF","BGS");				//N3
            clsCmdlist[i++].Set_Property( 1,  1, "  1: UP","BGS");				//N3
            clsCmdlist[i++].Set_Property( 1,  2, "  2: DOWN","BGS");			//N3
            clsCmdlist[i++].Set_Property( 1,  3, "  3: STEP UP","BGS");			//N3
            clsCmdlist[i++].Set_Property( 1,  4, "  4: STEP DOWN","BGS");			//N3
            clsCmdlist[i++].Set_Property( 1,  5, "  5: RECALL MAX LEVEL","BGS");	//N3
            clsCmdlist[i++].Set_Property( 1,  6, "  6: RECALL MIN LEVEL","BGS");	//N3
            clsCmdlist[i++].Set_Property( 1,  7, "  7: STEP DOWN AND OFF","BGS");	//N3
            clsCmdlist[i++].Set_Property( 1,  8, "  8: ON AND STEP UP","BGS");		//N3
            clsCmdlist[i++].Set_Property( 1,  9, "  9: ENABLE DAPC SEQUENCE","BGS");//N3
            clsCmdlist[i++].Set_Property( 1, 16, " 16: GO TO SCENE( 0)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 1, 17, " 17: GO TO SCENE( 1)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 1, 18, " 18: GO TO SCENE( 2)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 1, 19, " 19: GO TO SCENE( 3)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 1, 20, " 20: GO TO SCENE( 4)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 1, 21, " 21: GO TO SCENE( 5)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 1, 22, " 22: GO TO SCENE( 6)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 1, 23, " 23: GO TO SCENE( 7)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 1, 24, " 24: GO TO SCENE( 8)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 1, 25, " 25: GO TO SCENE( 9)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 1, 26, " 26: GO TO SCENE(10)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 1, 27, " 27: GO TO SCENE(11)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 1, 28, " 28: GO TO SCENE(12)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 1, 29, " 29: GO TO SCENE(13)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 1, 30, " 30: GO TO SCENE(14)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 1, 31, " 31: GO TO SCENE(15)","BGS");		//N3
            // From here through 129 and for 258 and 259 the first value is 2, and CWrite_ManCmd
            // sends these twice.
            clsCmdlist[i++].Set_Property( 2, 32, " 32: RESET","BGS");					//N3
            clsCmdlist[i++].Set_Property( 2, 33, " 33: STORE ACTUAL LEVEL IN THE DTR","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2, 42, " 42: STORE THE DTR AS MAX LEVEL","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 43, " 43: STORE THE DTR AS MIN LEVEL","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 44, " 44: STORE THE DTR AS SYSTEM FAILURE LEVEL","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 45, " 45: STORE THE DTR AS POWER ON LEVEL","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 46, " 46: STORE THE DTR AS FADE TIME","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 47, " 47: STORE THE DTR AS FADE RATE","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 64, " 64: STORE THE DTR AS SCENE( 0)","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 65, " 65: STORE THE DTR AS SCENE( 1)","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 66, " 66: STORE THE DTR AS SCENE( 2)","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 67, " 67: STORE THE DTR AS SCENE( 3)","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 68, " 68: STORE THE DTR AS SCENE( 4)","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 69, " 69: STORE THE DTR AS SCENE( 5)","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 70, " 70: STORE THE DTR AS SCENE( 6)","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 71, " 71: STORE THE DTR AS SCENE( 7)","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 72, " 72: STORE THE DTR AS SCENE( 8)","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 73, " 73: STORE THE DTR AS SCENE( 9)","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 74, " 74: STORE THE DTR AS SCENE(10)","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 75, " 75: STORE THE DTR AS SCENE(11)","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 76, " 76: STORE THE DTR AS SCENE(12)","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 77, " 77: STORE THE DTR AS SCENE(13)","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 78, " 78: STORE THE DTR AS SCENE(14)","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 79, " 79: STORE THE DTR AS SCENE(15)","BGS");			//N3
            clsCmdlist[i++].Set_Property( 2, 80, " 80: REMOVE FROM SCENE( 0)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2, 81, " 81: REMOVE FROM SCENE( 1)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2, 82, " 82: REMOVE FROM SCENE( 2)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2, 83, " 83: REMOVE FROM SCENE( 3)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2, 84, " 84: REMOVE FROM SCENE( 4)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2, 85, " 85: REMOVE FROM SCENE( 5)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2, 86, " 86: REMOVE FROM SCENE( 6)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2, 87, " 87: REMOVE FROM SCENE( 7)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2, 88, " 88: REMOVE FROM SCENE( 8)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2, 89, " 89: REMOVE FROM SCENE( 9)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2, 90, " 90: REMOVE FROM SCENE(10)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2, 91, " 91: REMOVE FROM SCENE(11)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2, 92, " 92: REMOVE FROM SCENE(12)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2, 93, " 93: REMOVE FROM SCENE(13)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2, 94, " 94: REMOVE FROM SCENE(14)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2, 95, " 95: REMOVE FROM SCENE(15)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2, 96, " 96: ADD TO GROUP( 0)","BGS");				//N3
            clsCmdlist[i++].Set_Property( 2, 97, " 97: ADD TO GROUP( 1)","BGS");				//N3
            clsCmdlist[i++].Set_Property( 2, 98, " 98: ADD TO GROUP( 2)","BGS");				//N3
            clsCmdlist[i++].Set_Property( 2, 99, " 99: ADD TO GROUP( 3)","BGS");				//N3
            clsCmdlist[i++].Set_Property( 2,100, "100: ADD TO GROUP( 4)","BGS");				//N3
            clsCmdlist[i++].Set_Property( 2,101, "101: ADD TO GROUP( 5)","BGS");				//N3
            clsCmdlist[i++].Set_Property( 2,102, "102: ADD TO GROUP( 6)","BGS");				//N3
            clsCmdlist[i++].Set_Property( 2,103, "103: ADD TO GROUP( 7)","BGS");				//N3
            clsCmdlist[i++].Set_Property( 2,104, "104: ADD TO GROUP( 8)","BGS");				//N3
            clsCmdlist[i++].Set_Property( 2,105, "105: ADD TO GROUP( 9)","BGS");				//N3
            clsCmdlist[i++].Set_Property( 2,106, "106: ADD TO GROUP(10)","BGS");				//N3
            clsCmdlist[i++].Set_Property( 2,107, "107: ADD TO GROUP(11)","BGS");				//N3
            clsCmdlist[i++].Set_Property( 2,108, "108: ADD TO GROUP(12)","BGS");				//N3
            clsCmdlist[i++].Set_Property( 2,109, "109: ADD TO GROUP(13)","BGS");				//N3
            clsCmdlist[i++].Set_Property( 2,110, "110: ADD TO GROUP(14)","BGS");				//N3
            clsCmdlist[i++].Set_Property( 2,111, "111: ADD TO GROUP(15)","BGS");				//N3
            clsCmdlist[i++].Set_Property( 2,112, "112: REMOVE FROM GROUP( 0)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2,113, "113: REMOVE FROM GROUP( 1)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2,114, "114: REMOVE FROM GROUP( 2)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2,115, "115: REMOVE FROM GROUP( 3)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2,116, "116: REMOVE FROM GROUP( 4)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2,117, "117: REMOVE FROM GROUP( 5)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2,118, "118: REMOVE FROM GROUP( 6)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2,119, "119: REMOVE FROM GROUP( 7)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2,120, "120: REMOVE FROM GROUP( 8)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2,121, "121: REMOVE FROM GROUP( 9)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2,122, "122: REMOVE FROM GROUP(10)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2,123, "123: REMOVE FROM GROUP(11)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2,124, "124: REMOVE FROM GROUP(12)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2,125, "125: REMOVE FROM GROUP(13)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2,126, "126: REMOVE FROM GROUP(14)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2,127, "127: REMOVE FROM GROUP(15)","BGS");		//N3
            clsCmdlist[i++].Set_Property( 2,128, "128: STORE DTR AS SHORT ADDRESS","BGS");	//N3
            clsCmdlist[i++].Set_Property( 2,129, "129: ENABLE WRITE MEMORY","BGS");			//N3
            clsCmdlist[i++].Set_Property( 4,144, "144: QUERY STATUS","BGSQ");					//N3
            clsCmdlist[i++].Set_Property( 3,145, "145: QUERY CONTROL GEAR","BGSQ");		//N3
            clsCmdlist[i++].Set_Property( 3,146, "146: QUERY LAMP FAILUER","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 3,147, "147: QUERY LAMP POWER ON","BGSQ");		//N3
            clsCmdlist[i++].Set_Property( 3,148, "148: QUERY LIMIT ERROR","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 3,149, "149: QUERY RESET STATE","BGSQ");		//N3
            clsCmdlist[i++].Set_Property( 3,150, "150: QUERY MISSING SHORT ADDRESS","BGSQ");//N3
            clsCmdlist[i++].Set_Property( 4,151, "151: QUERY VERSION NUMBER","BGSQ");		//N3
            clsCmdlist[i++].Set_Property( 4,152, "152: QUERY CONTENT DTR","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,153, "153: QUERY DEVICE TYPE","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,154, "154: QUERY PHYSICAL MINIMUM LEVEL","BGSQ");//N3
            clsCmdlist[i++].Set_Property( 3,155, "155: QUERY POWER FAILURE","BGSQ");		//N3
            clsCmdlist[i++].Set_Property( 4,156, "156: QUERY CONTENT DTR1","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,157, "157: QUERY CONTENT DTR2","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,160, "160: QUERY ACTUAL LEVEL","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,161, "161: QUERY MAX LEVEL","BGSQ");				//N3
            clsCmdlist[i++].Set_Property( 4,162, "162: QUERY MIN LEVEL","BGSQ");				//N3
            clsCmdlist[i++].Set_Property( 4,163, "163: QUERY POWER ON LEVEL","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,164, "164: QUERY SYSTEM FAILURE LEVEL","BGSQ");	//N3
            clsCmdlist[i++].Set_Property( 4,165, "165: QUERY FADE TIME/FADE RATE","BGSQ");		//N3
            clsCmdlist[i++].Set_Property( 4,176, "176: QUERY SCENE( 0) LEVEL","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,177, "177: QUERY SCENE( 1) LEVEL","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,178, "178: QUERY SCENE( 2) LEVEL","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,179, "179: QUERY SCENE( 3) LEVEL","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,180, "180: QUERY SCENE( 4) LEVEL","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,181, "181: QUERY SCENE( 5) LEVEL","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,182, "182: QUERY SCENE( 6) LEVEL","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,183, "183: QUERY SCENE( 7) LEVEL","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,184, "184: QUERY SCENE( 8) LEVEL","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,185, "185: QUERY SCENE( 9) LEVEL","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,186, "186: QUERY SCENE(10) LEVEL","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,187, "187: QUERY SCENE(11) LEVEL","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,188, "188: QUERY SCENE(12) LEVEL","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,189, "189: QUERY SCENE(13) LEVEL","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,190, "190: QUERY SCENE(14) LEVEL","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,191, "191: QUERY SCENE(15) LEVEL","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,192, "192: QUERY GROUPS (0- 7)","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,193, "193: QUERY GROUPS (8-15)","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,194, "194: QUERY RANDOM ADDRESS(H)","BGSQ");		//N3
            clsCmdlist[i++].Set_Property( 4,195, "195: QUERY RANDOM ADDRESS(M)","BGSQ");		//N3
            clsCmdlist[i++].Set_Property( 4,196, "196: QUERY RANDOM ADDRESS(L)","BGSQ");		//N3
            clsCmdlist[i++].Set_Property( 4,197, "197: READ MEMORY LOCATION","BGSQ");			//N3
            clsCmdlist[i++].Set_Property( 4,255, "255: QUERY EXTENDED VERSION NUMBER","BGSQ");//N3
            // The numbers from 256 up have no command byte of their own. CWrite_ManCmd sends them
            // as an address-byte code with the caller's data.
            clsCmdlist[i++].Set_Property( 1,256, "256: TERMINATE","N");						//N3
            clsCmdlist[i++].Set_Property( 1,257, "257: DATA TRANSFER REGISTER(DTR)","D");	//N3
            clsCmdlist[i++].Set_Property( 2,258, "258: INITIALIZE","BSW");					//N3
            clsCmdlist[i++].Set_Property( 2,259, "259: RANDOMISE","N");						//N3
            clsCmdlist[i++].Set_Property( 3,260, "260: COMPARE","NQ");						//N3
            clsCmdlist[i++].Set_Property( 1,261, "261: WITHDRAW","N");						//N3
            clsCmdlist[i++].Set_Property( 1,264, "264: SEACHADDRH","D");					//N3
            clsCmdlist[i++].Set_Property( 1,265, "265: SEACHADDRM","D");					//N3
            clsCmdlist[i++].Set_Property( 1,266, "266: SEACHADDRL","D");					//N3
            clsCmdlist[i++].Set_Property( 1,267, "267: PROGRAM SHORT ADDRESS","S");		//N3
            clsCmdlist[i++].Set_Property( 3,268, "268: VERIFY SHORT ADDRESS","SQ");		//N3
            clsCmdlist[i++].Set_Property( 4,269, "269: QUERY SHORT ADDRESS","NQ");			//N3
            clsCmdlist[i++].Set_Property( 1,270, "270: PHYSICAL SELECTION","N");				//N3
            clsCmdlist[i++].Set_Property( 1,272, "272: ENABLE DEVICE TYPE X","D");			//N3
            clsCmdlist[i++].Set_Property( 1,273, "273: DATA TRANSFER REGISTER1(DTR1)","D");				//N3
            clsCmdlist[i++].Set_Property( 1,274, "274: DATA TRANSFER REGISTER2(DTR2)","D");				//N3
            clsCmdlist[i++].Set_Property( 4,275, "275: WRITE MEMORY LOCATION","D");	//N3
            // A final entry with number 0 and an empty label. Number lookups for 0 stop at "  0:
            // OFF" first, so only a name lookup for "" reaches it.
            clsCmdlist[i++].Set_Property(0,0, "", "");			//rで使用 N3
        }
        /// <summary>
        /// Stores the bus control but does not chain to the parameterless constructor. The shared
        /// table is filled instead through the temporary instance below.
        /// </summary>
        public CCmdList(CDALIControl dalictrl)
        {
            m_dalictrl = dalictrl;

            // The temporary instance's constructor rebuilds the static table, and leaving the
            // using block calls its Dispose. That Dispose walks the same static table this
            // instance will read.
            using (CCmdList cmdList = new CCmdList()) { }
        }


        /// <summary>
        /// Walks the shared static array, not a per-instance copy. Any instance disposing affects
        /// the table every other instance uses.
        /// </summary>
        private void DisposeCommands()
        {
            int x;
            for (x = 0; x < clsCmdlist.Length; x++)				//clsCmdlist
            {
                // Only entries whose runtime type implements IDisposable are disposed, and the
                // others are skipped silently.
                IDisposable disposable = clsCmdlist[x] as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
        /// <summary>
        /// Releases the table only when called from Dispose(). With disposing false nothing
        /// happens.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                DisposeCommands();
            }
        }
        public void Dispose()
        {
            // The call order follows the standard dispose pattern. Resources are released first,
            // then SuppressFinalize stops the runtime from calling a finalizer for this object.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
