// Stand-in for the DALI master hardware: a simulated DALI master with control gear (IEC 62386-102).
//
// Speaks the master's serial protocol on stdin/stdout: per request 3 bytes in,
// 2 bytes out. 'S' addr data sends one forward frame to every gear and replies (0,0) no answer,
// (1,byte) one answer (or all answers equal), (2,0) different answers; 'V' 0 0 replies (1,10);
// anything else (0,0). Arguments: one per gear, its short address 0..63 or '-' for none.
// Build: mcs -out:stubs/bin/DaliBus.exe stubs/DaliBus.cs   Run: mono DaliBus.exe 0 1 5 -
using System;
using System.Collections.Generic;
using System.IO;

class Gear
{
    public const int None = 255;        // MASK: no short address / scene not set
    public const int PhysicalMin = 1;
    public int Actual, PowerOn, Failure, Min, Max, FadeTime, FadeRate;
    public int[] Scene = new int[16];
    public int Groups;                  // bit n = member of group n
    public int Short = None;
    public int Random, Search;          // 24-bit random and search address
    public int Dtr, Dtr1, Dtr2;
    public bool Initialise, Withdrawn, PowerFailure = true, LimitError;

    public Gear(int shortAddress) { Short = shortAddress; Reset(); Actual = PowerOn; }

    // Reset values of IEC 62386-102; the short address is kept.
    public void Reset()
    {
        Actual = 254; PowerOn = 254; Failure = 254; Min = PhysicalMin; Max = 254;
        FadeTime = 0; FadeRate = 7; Groups = 0; Random = 0xFFFFFF; Search = 0xFFFFFF;
        for (int i = 0; i < 16; i++) Scene[i] = None;
    }

    public bool InResetState()
    {
        foreach (int s in Scene) if (s != None) return false;
        return Actual == 254 && PowerOn == 254 && Failure == 254 && Min == PhysicalMin && Max == 254
            && FadeTime == 0 && FadeRate == 7 && Groups == 0 && Random == 0xFFFFFF && Search == 0xFFFFFF;
    }

    // Arc power request: 0 switches off, other levels are clamped to min..max, 255 changes nothing.
    public void SetLevel(int level)
    {
        PowerFailure = false;
        if (level == None) return;
        if (level == 0) { Actual = 0; LimitError = false; return; }
        LimitError = level < Min || level > Max;
        Actual = Math.Max(Min, Math.Min(Max, level));
    }

    // Steps UP/DOWN move within 200 ms at the fade rate (506/sqrt(2^rate) steps per second).
    int RateSteps() { return Math.Max(1, (int)Math.Round(101.2 / Math.Sqrt(1 << FadeRate))); }

    public bool Matches(int a)
    {
        if (a >= 0xFE) return true;                                  // broadcast
        if ((a & 0x80) == 0) return Short == ((a >> 1) & 0x3F);       // short address
        return (Groups & (1 << ((a >> 1) & 0x0F))) != 0;              // group (a & 0xE0) == 0x80
    }

    // An addressed command; returns the backward frame or -1 for none.
    public int Command(int c)
    {
        if (c >= 16 && c <= 31) { PowerFailure = false; if (Scene[c - 16] != None) SetLevel(Scene[c - 16]); return -1; }
        if (c >= 64 && c <= 79) { Scene[c - 64] = Dtr; return -1; }
        if (c >= 80 && c <= 95) { Scene[c - 80] = None; return -1; }
        if (c >= 96 && c <= 111) { Groups |= 1 << (c - 96); return -1; }
        if (c >= 112 && c <= 127) { Groups &= ~(1 << (c - 112)); return -1; }
        if (c >= 176 && c <= 191) return Scene[c - 176];
        switch (c)
        {
            case 0: SetLevel(0); break;
            case 1: if (Actual > 0) SetLevel(Math.Min(Max, Actual + RateSteps())); else PowerFailure = false; break;
            case 2: if (Actual > 0) SetLevel(Math.Max(Min, Actual - RateSteps())); else PowerFailure = false; break;
            case 3: if (Actual > 0 && Actual < Max) Actual++; PowerFailure = false; break;
            case 4: if (Actual > Min) Actual--; PowerFailure = false; break;
            case 5: SetLevel(Max); break;
            case 6: SetLevel(Min); break;
            case 7: if (Actual > Min) Actual--; else Actual = 0; PowerFailure = false; break;
            case 8: if (Actual == 0) Actual = Min; else if (Actual < Max) Actual++; PowerFailure = false; break;
            case 32: Reset(); PowerFailure = false; LimitError = false; break;
            case 33: Dtr = Actual; break;
            case 42: Max = Math.Max(Min, Math.Min(254, Dtr)); if (Actual > Max) Actual = Max; break;
            case 43: Min = Math.Max(PhysicalMin, Math.Min(Max, Dtr)); if (Actual > 0 && Actual < Min) Actual = Min; break;
            case 44: Failure = Dtr; break;
            case 45: PowerOn = Dtr; break;
            case 46: FadeTime = Math.Min(15, Dtr); break;
            case 47: FadeRate = Math.Max(1, Math.Min(15, Dtr)); break;
            case 128:
                if (Dtr == None) Short = None;
                else if ((Dtr & 0x81) == 0x01) Short = Dtr >> 1;
                break;
            case 144:
                return (Actual > 0 ? 0x04 : 0) | (LimitError ? 0x08 : 0) | (InResetState() ? 0x20 : 0)
                     | (Short == None ? 0x40 : 0) | (PowerFailure ? 0x80 : 0);
            case 145: return 0xFF;
            case 146: return -1;                                       // no lamp failure
            case 147: return Actual > 0 ? 0xFF : -1;
            case 148: return LimitError ? 0xFF : -1;
            case 149: return InResetState() ? 0xFF : -1;
            case 150: return Short == None ? 0xFF : -1;
            case 151: return 1;                                        // version of IEC 62386-102
            case 152: return Dtr;
            case 153: return 6;                                        // device type 6: LED module
            case 154: return PhysicalMin;
            case 155: return PowerFailure ? 0xFF : -1;
            case 156: return Dtr1;
            case 157: return Dtr2;
            case 160: return Actual;
            case 161: return Max;
            case 162: return Min;
            case 163: return PowerOn;
            case 164: return Failure;
            case 165: return (FadeTime << 4) | FadeRate;
            case 192: return Groups & 0xFF;
            case 193: return (Groups >> 8) & 0xFF;
            case 194: return (Random >> 16) & 0xFF;
            case 195: return (Random >> 8) & 0xFF;
            case 196: return Random & 0xFF;
        }
        return -1;                                                     // 9, 129 and the rest: no answer
    }
}

class DaliBus
{
    const int Version = 10;
    static readonly List<Gear> gear = new List<Gear>();
    static readonly Random random = new Random(20240601);   // fixed seed: repeatable runs
    static int lastFrame = -1;                              // previous forward frame (addr << 8 | data)
    static bool armed;                                      // previous frame was the first of a pair

    static bool IsConfiguration(int a, int d)
    {
        if (a == 0xA5 || a == 0xA7) return true;            // INITIALISE, RANDOMISE
        bool addressed = a < 0xA0 || a >= 0xFE;
        return addressed && (a & 1) == 1 && d >= 32 && d <= 129;
    }

    // One forward frame; returns all backward frames.
    static List<int> Frame(int a, int d)
    {
        var answers = new List<int>();
        int frame = (a << 8) | d;
        bool config = IsConfiguration(a, d);
        bool second = armed && frame == lastFrame;
        armed = config && !second;
        lastFrame = frame;
        if (config && !second) return answers;              // first of a pair does nothing

        if (a < 0xA0 || a >= 0xFE)
        {
            foreach (var g in gear)
            {
                if (!g.Matches(a)) continue;
                if ((a & 1) == 0) { g.SetLevel(d); continue; }      // DAPC: no answer
                int r = g.Command(d);
                if (r >= 0) answers.Add(r);
            }
            return answers;
        }
        Special(a, d, answers);
        return answers;
    }

    static int ShortFromData(int d) { return d == Gear.None ? Gear.None : (d & 0x81) == 0x01 ? d >> 1 : -1; }

    static void Special(int a, int d, List<int> answers)
    {
        switch (a)
        {
            case 0xA1: foreach (var g in gear) { g.Initialise = false; g.Withdrawn = false; } return;
            case 0xA3: foreach (var g in gear) g.Dtr = d; return;
            case 0xC3: foreach (var g in gear) g.Dtr1 = d; return;
            case 0xC5: foreach (var g in gear) g.Dtr2 = d; return;
            case 0xA5:                                       // INITIALISE (second of the pair)
                foreach (var g in gear)
                    if (d == 0x00 || (d == Gear.None && g.Short == Gear.None) || ((d & 0x81) == 0x01 && g.Short == d >> 1))
                    { g.Initialise = true; g.Withdrawn = false; }
                return;
            case 0xA7:                                       // RANDOMISE (second of the pair)
                foreach (var g in gear)
                {
                    if (!g.Initialise) continue;
                    do g.Random = random.Next(0x1000000);
                    while (gear.Exists(o => o != g && o.Initialise && o.Random == g.Random));
                }
                return;
        }
        foreach (var g in gear)
        {
            if (!g.Initialise) continue;
            bool selected = g.Random == g.Search;
            switch (a)
            {
                case 0xA9: if (!g.Withdrawn && g.Random <= g.Search) answers.Add(0xFF); break;
                case 0xAB: if (selected) g.Withdrawn = true; break;
                case 0xB1: g.Search = (g.Search & 0x00FFFF) | (d << 16); break;
                case 0xB3: g.Search = (g.Search & 0xFF00FF) | (d << 8); break;
                case 0xB5: g.Search = (g.Search & 0xFFFF00) | d; break;
                case 0xB7: if (selected && ShortFromData(d) >= 0) g.Short = ShortFromData(d); break;
                case 0xB9: if (d != Gear.None && g.Short == ShortFromData(d)) answers.Add(0xFF); break;
                case 0xBB: if (selected) answers.Add(g.Short == Gear.None ? Gear.None : (g.Short << 1) | 1); break;
                // 0xBD PHYSICAL SELECTION: accepted, no effect; 0xC1 ENABLE DEVICE TYPE: ignored.
            }
        }
    }

    static bool ReadFully(Stream s, byte[] buf)
    {
        for (int n = 0; n < buf.Length; )
        {
            int r = s.Read(buf, n, buf.Length - n);
            if (r <= 0) return false;
            n += r;
        }
        return true;
    }

    static int Main(string[] args)
    {
        foreach (string arg in args)
        {
            int sa;
            if (arg == "-") sa = Gear.None;
            else if (!int.TryParse(arg, out sa) || sa < 0 || sa > 63)
            {
                Console.Error.WriteLine("DaliBus: gear argument must be 0..63 or '-': " + arg);
                return 2;
            }
            gear.Add(new Gear(sa));
        }
        Stream input = Console.OpenStandardInput(), output = Console.OpenStandardOutput();
        var req = new byte[3];
        var reply = new byte[2];
        while (ReadFully(input, req))
        {
            reply[0] = 0; reply[1] = 0;
            if (req[0] == 'V') { reply[0] = 1; reply[1] = Version; }
            else if (req[0] == 'S')
            {
                List<int> answers = Frame(req[1], req[2]);
                if (answers.Count > 0)
                {
                    bool same = answers.TrueForAll(x => x == answers[0]);
                    reply[0] = (byte)(same ? 1 : 2);
                    reply[1] = (byte)(same ? answers[0] : 0);
                }
            }
            output.Write(reply, 0, 2);
            output.Flush();
        }
        return 0;
    }
}
