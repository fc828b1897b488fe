namespace VTLB
{
    /// <summary>
    /// Holds the period tables of statutory amounts; its only method fills the shared Vs.Parameter
    /// array for one calculation date.
    /// </summary>
    static class VTLBParameters
    {
        /// <summary>
        /// iDatumBerekening is a date written as the integer yyyymmdd, so plain numeric comparison
        /// orders dates correctly; for example 20250815 is at least 20250701 but below 20260101, so
        /// it gets the second-half 2025 amounts. Returns 0 when a period matched, otherwise
        /// whatever Vs.FoutMelden returns.
        /// </summary>
        public static int VulParameters(int iDatumBerekening)
        {
            // Stays 0 on every branch that finds a period; only the fallback for dates before 2023
            // replaces it with an error result.
            int iReturn = 0;
            // The date is logged before any branch runs, so the log also shows calls that end in
            // the error branch.
            Vs.LocalLog("VulParameters(" + iDatumBerekening.ToString() + ")", false);

            //================================================================   2026
            if (iDatumBerekening >= 20260701)
            {
                // Every period first zeroes slots 0 to 169, so a slot a period does not set reads
                // as 0 and never keeps a value from an earlier call. Slots 108 to 113 and 140 to
                // 144 are only set in the 2023 periods, and slot 91 only in the 2026 periods;
                // elsewhere they stay 0. A new slot at 170 or above would not be cleared by this
                // loop.
                for (int i = 0; i < Vs.MaxParameter; i++)
                    Vs.Parameter[i] = 0.00;
                // Slots 68, 121 and 122 hold the same values in every period.
                Vs.Parameter[68] = 5;
                Vs.Parameter[121] = 80;
                Vs.Parameter[122] = 70;

                // In every period slot 78 equals slot 79, slot 10 equals slot 7, and slot 8 is
                // twice slot 7; here 2 × 17.52 = 35.04. Keep these pairs together when entering
                // new amounts.
                Vs.Parameter[2] = 101.39;//800 grens korte bel;
                Vs.Parameter[24] = 70.97;// 350 grens lange bel;
                Vs.Parameter[5] = 55.32;// 400DAG;
                Vs.Parameter[6] = 88.49;// 400PIEK;
                Vs.Parameter[7] = 17.52;// 400NW;
                Vs.Parameter[8] = 35.04;// 400WIN;
                Vs.Parameter[9] = 68.22;// 400ORT;
                Vs.Parameter[10] = 17.52;// 400REKEN;
                Vs.Parameter[78] = 108.81;// 800 DAG;
                Vs.Parameter[79] = 108.81;// 800 PIEK;
                Vs.Parameter[26] = 79.37;// 350 DAG;

                // In every period slot 17 is twice slot 16 and slot 19 equals slot 16; here 2 ×
                // 332.90 = 665.80. Slots 74 and 75 are also always equal.
                Vs.Parameter[11] = 1926.40;
                Vs.Parameter[25] = 1348.49;
                Vs.Parameter[14] = 1051.08;
                Vs.Parameter[15] = 1681.39;
                Vs.Parameter[16] = 332.90;
                Vs.Parameter[17] = 665.80;
                Vs.Parameter[18] = 1296.10;
                Vs.Parameter[19] = 332.90;
                Vs.Parameter[74] = 2067.30;
                Vs.Parameter[75] = 2067.30;
                Vs.Parameter[27] = 1507.97;

                //aandeel wwb's nog eens opgesplitst naar WWB personen en WWB kinderen
                Vs.Parameter[82] = 449.44;//wwb-grensvoet voor alle personen van meer dan 21 jaar
                Vs.Parameter[83] = 699.11;//wwb-grensbedrag dat voor gezinshoofden geldt

                Vs.Parameter[60] = 200.58;//wwb grens voor lening
                // Slot 61 is a fraction, not an amount, and slot 62 holds 4600 in every period.
                Vs.Parameter[61] = 0.197;
                Vs.Parameter[62] = 4600;

                // bedragen wel/wtcg cumulatie
                Vs.Parameter[87] = 932.93;//normbedrag toeslag
                Vs.Parameter[88] = 498.2;//normbedrag toeslag

                Vs.Parameter[105] = 202.52;//basisbedrag
                Vs.Parameter[106] = 202.52;//basisbedrag
                Vs.Parameter[107] = 200.71;//basisbedrag
                Vs.Parameter[114] = 5;//57 toeslag per kind
                Vs.Parameter[115] = 48;//58 alleenstaande minderjarige ouder
                // Slot 117 is a fraction, not an amount.
                Vs.Parameter[117] = 0.048;

                Vs.Parameter[120] = 9.35;//59 Pensioenregeling alleenstaande ouder

                //par 120 172
                Vs.Parameter[153] = 104.11;//2 gw min 23 jr
                Vs.Parameter[154] = 113.98;//3 gw meer dan 23 jr
                Vs.Parameter[155] = 147.65;//4 alleenst ouder


                // Slots 162 to 166 hold one value within each period, so all five change together.
                Vs.Parameter[160] = 47;
                Vs.Parameter[161] = 106;
                Vs.Parameter[50] = 385;
                Vs.Parameter[162] = 215;
                Vs.Parameter[163] = 215;
                Vs.Parameter[164] = 215;
                Vs.Parameter[165] = 215;
                Vs.Parameter[166] = 215;
                Vs.Parameter[167] = 60.33;
                Vs.Parameter[168] = 80.33;
                Vs.Parameter[159] = 284.67;
                //par 150-159

                //grenzen reiskosten niet meer via parameters
                Vs.Parameter[151] = 224.50;// toeslag 18-20 /* Zie iS0200 */
                Vs.Parameter[152] = 125.92;// toeslag 21-22 /* Zie iS0200 */
                Vs.Parameter[69] = 50.50;// leeftijdsgrens onderhoudstoeslag
                Vs.Parameter[70] = 197.09;// bored-bedrag onderhoudstoeslag 

                Vs.Parameter[90] = 18;//participatiewet: minimum leeftijd voor verhoging AO bij blijvende uitval




                //par 40
                // zie c:\huishoud\btexcel\law.xls, blad TWP bedragen cf WTS artikel 3, lid 2

                Vs.Parameter[40] = 1026.22;//categorie 1
                Vs.Parameter[41] = 2208.48;//alleenstaande
                Vs.Parameter[42] = 2543.75;//1 kind
                Vs.Parameter[43] = 2905.79;//2 kinderen
                Vs.Parameter[44] = 3179.68;//3 kinderen
                                           //een kind meer 600

                //par 30 
                //wijzigen van pensioenleeftijd bij artikel 18
                Vs.Parameter[30] = 55884;//vanaf 2027
                Vs.Parameter[31] = 55896;//vanaf 2027
                Vs.Parameter[32] = 82380;//68.75 jaar
                Vs.Parameter[33] = 82392;//68.8 jaar
                Vs.Parameter[34] = 71436;//68 jaar
                Vs.Parameter[35] = 71448;//68.1 jaar
                Vs.Parameter[36] = 82380;// vanaf 2028
                Vs.Parameter[37] = 82392;// vanaf 2028

                //nieuw, prognose tbv vakantieuitkering 
                Vs.Parameter[91] = 2175.48 /* Zie iS0200 */;//wit tbv SOFI

                // Returning here stops the older periods below from overwriting these amounts.
                return iReturn;
            }
            //================================================================   2026
            else
                //================================================================   2026jan
                if (iDatumBerekening >= 20260101)
                {
                    // Same clearing as every period, so leftovers from an earlier call are gone.
                    for (int i = 0; i < Vs.MaxParameter; i++)
                        Vs.Parameter[i] = 0.00;
                    Vs.Parameter[68] = 5;
                    Vs.Parameter[121] = 80;
                    Vs.Parameter[122] = 70;

                    // The same pairs hold here: 2 × 17.30 = 34.60, and slot 78 equals slot 79.
                    Vs.Parameter[2] = 100.11;//800 grens korte bel;
                    Vs.Parameter[24] = 70.08;// 350 grens lange bel;
                    Vs.Parameter[5] = 54.62; // 400DAG;
                    Vs.Parameter[6] = 87.37; // 400PIEK;
                    Vs.Parameter[7] = 17.30; // 400NW;
                    Vs.Parameter[8] = 34.60;// 400WIN;
                    Vs.Parameter[9] = 67.35;// 400ORT;
                    Vs.Parameter[10] = 17.30;// 400REKEN;
                    Vs.Parameter[78] = 107.21;// 800 DAG;
                    Vs.Parameter[79] = 107.21;// 800 PIEK;
                    Vs.Parameter[26] = 78.23;// 350 DAG;

                    // Here too slot 17 is twice slot 16: 2 × 328.69 = 657.38.
                    Vs.Parameter[11] = 1902.02;
                    Vs.Parameter[25] = 1331.43;
                    Vs.Parameter[14] = 1037.79;
                    Vs.Parameter[15] = 1660.12;
                    Vs.Parameter[16] = 328.69;
                    Vs.Parameter[17] = 657.38;
                    Vs.Parameter[18] = 1279.71;
                    Vs.Parameter[19] = 328.69;
                    Vs.Parameter[74] = 2036.95;
                    Vs.Parameter[75] = 2036.95;
                    Vs.Parameter[27] = 1486.46;

                    //aandeel wwb's nog eens opgesplitst naar WWB personen en WWB kinderen
                    Vs.Parameter[82] = 443.76;//wwb-grensvoet voor alle personen van meer dan 21 jaar
                    Vs.Parameter[83] = 690.27;//wwb-grensbedrag dat voor gezinshoofden geldt

                    Vs.Parameter[60] = 192.99;//wwb grens voor lening
                    Vs.Parameter[61] = 0.184;
                    Vs.Parameter[62] = 4600;

                    // bedragen wel/wtcg cumulatie
                    Vs.Parameter[87] = 932.93;//normbedrag toeslag
                    Vs.Parameter[88] = 498.2;//normbedrag toeslag

                    Vs.Parameter[105] = 202.52;//.basisbedrag
                    Vs.Parameter[106] = 202.52;//basisbedrag
                    Vs.Parameter[107] = 200.71;//basisbedrag
                    Vs.Parameter[114] = 5;//57. /* Zie VTLB-des-54 */ toeslag per kind
                    Vs.Parameter[115] = 48;//58 alleenstaande minderjarige ouder
                    Vs.Parameter[117] = 0.048;

                    Vs.Parameter[120] = 9.38;//59 Pensioenregeling alleenstaande ouder

                    //par 120 172
                    Vs.Parameter[153] = 100.74;//2 gw min 23 jr
                    Vs.Parameter[154] = 110.29;//3 gw meer dan 23 jr
                    Vs.Parameter[155] = 147.65;//4 alleenst ouder par

                    Vs.Parameter[160] = 47;
                    Vs.Parameter[161] = 106;
                    Vs.Parameter[50] = 385;//65
                    Vs.Parameter[162] = 215;//102
                    Vs.Parameter[163] = 215;//103
                    Vs.Parameter[164] = 215;//104
                    Vs.Parameter[165] = 215;//105
                    Vs.Parameter[166] = 215;//106
                    Vs.Parameter[167] = 60.33;//107
                    Vs.Parameter[168] = 80.33;//108
                    Vs.Parameter[159] = 284.67;//117

                    //par 150-159

                    //grenzen reiskosten niet meer via parameters
                    Vs.Parameter[151] = 216.75;// toeslag 18-20   
                    Vs.Parameter[152] = 121.50;// toeslag 21-22
                    Vs.Parameter[69] = 50.00;// leeftijdsgrens onderhoudstoeslag
                    Vs.Parameter[70] = 197.80;// bored-bedrag onderhoudstoeslag 

                    Vs.Parameter[90] = 18;//participatiewet: minimum leeftijd voor verhoging AO bij blijvende uitval



                    // Steps between household sizes here: 2526.69 - 2191.42 = 335.27 for the first
                    // child.
                    Vs.Parameter[40] = 1026.22;//categorie 1
                    Vs.Parameter[41] = 2191.42;//alleenstaande
                    Vs.Parameter[42] = 2526.69;//1 kind
                    Vs.Parameter[43] = 2881.41;//2 kinderen
                    Vs.Parameter[44] = 3155.31;//3 kinderen
                                               //een kind meer 590


                    //par 30 
                    //wijzigen van pensioenleeftijd bij artikel 18
                    Vs.Parameter[30] = 55884;//vanaf 2027
                    Vs.Parameter[31] = 55896;//vanaf 2027
                    Vs.Parameter[32] = 82380;//68.75 jaar
                    Vs.Parameter[33] = 82392;//68.8 jaar
                    Vs.Parameter[34] = 71436;//68 jaar
                    Vs.Parameter[35] = 71448;//68.1 jaar
                    Vs.Parameter[36] = 82380;// 68.75 jaar
                    Vs.Parameter[37] = 82392;//68.8 jaar

                    //nieuw, prognose tbv vakantieuitkering 
                    Vs.Parameter[91] = 2175.48 /* Zie iS0200 */;//wit tbv SOFI



                    return iReturn;
                }

                //================================================================   25second
                else
                    if (iDatumBerekening >= 20250701)
                    {
                        for (int i = 0; i < Vs.MaxParameter; i++)
                            Vs.Parameter[i] = 0.00;
                        Vs.Parameter[68] = 5;
                        Vs.Parameter[121] = 80;
                        Vs.Parameter[122] = 70;

                        Vs.Parameter[2] = 97.79;//800 grens korte bel;
                        Vs.Parameter[24] = 68.45;// 350 grens lange bel;
                        Vs.Parameter[5] = 53.36; // 400DAG;
                        Vs.Parameter[6] = 85.35; // 400PIEK;
                        Vs.Parameter[7] = 16.90; // 400NW;
                        Vs.Parameter[8] = 33.80;// 400WIN;
                        Vs.Parameter[9] = 65.79;// 400ORT;
                        Vs.Parameter[10] = 16.90;// 400REKEN;
                        Vs.Parameter[78] = 104.75;// 800 DAG;
                        Vs.Parameter[79] = 104.75;// 800 PIEK;
                        Vs.Parameter[26] = 76.51;// 350 DAG;


                        // Slot 17 is twice slot 16: 2 × 321.08 = 642.16.
                        Vs.Parameter[11] = 1858.01;
                        Vs.Parameter[25] = 1300.61;
                        Vs.Parameter[14] = 1013.76;
                        Vs.Parameter[15] = 1621.69;
                        Vs.Parameter[16] = 321.08;
                        Vs.Parameter[17] = 642.16;
                        Vs.Parameter[18] = 1250.09;
                        Vs.Parameter[19] = 321.08;
                        Vs.Parameter[74] = 1990.23;
                        Vs.Parameter[75] = 1990.23;
                        Vs.Parameter[27] = 1453.7;

                        //aandeel wwb's nog eens opgesplitst naar WWB personen en WWB kinderen
                        Vs.Parameter[82] = 433.49;//wwb-grensvoet voor alle personen van meer dan 21 jaar
                        Vs.Parameter[83] = 674.29;//wwb-grensbedrag dat voor gezinshoofden geldt

                        Vs.Parameter[60] = 188.49;//wwb grens voor lening
                        Vs.Parameter[61] = 0.171;
                        Vs.Parameter[62] = 4600;

                        // bedragen wel/wtcg cumulatie
                        Vs.Parameter[87] = 900.07;//normbedrag toeslag
                        Vs.Parameter[88] = 477.2;//normbedrag toeslag

                        Vs.Parameter[105] = 199.05;//basisbedrag
                        Vs.Parameter[106] = 199.05;//basisbedrag
                        Vs.Parameter[107] = 197.24;//basisbedrag
                        Vs.Parameter[114] = 5;//toeslag per kind
                        Vs.Parameter[115] = 48;//alleenstaande minderjarige ouder
                        Vs.Parameter[117] = 0.05/* Zie iS0200 */;

                        Vs.Parameter[120] = 9.25;//Pensioenregeling alleenstaande ouder

                        //par 120 180
                        Vs.Parameter[153] = 100.74;//2 gw min 23 jr
                        Vs.Parameter[154] = 110.29;//3 gw meer dan 23 jr
                        Vs.Parameter[155] = 142.86;//4 alleenst ouder

                        Vs.Parameter[160] = 45;
                        Vs.Parameter[161] = 101;
                        Vs.Parameter[50] = 385;
                        Vs.Parameter[162] = 209.25;
                        Vs.Parameter[163] = 209.25;
                        Vs.Parameter[164] = 209.25;
                        Vs.Parameter[165] = 209.25;
                        Vs.Parameter[166] = 209.25;
                        Vs.Parameter[167] = 58.58;
                        Vs.Parameter[168] = 78;
                        Vs.Parameter[159] = 282.42;


                        //par 150-159
                        // toeslag 18-20   B20="toeslag_1"  215.54 + 1.21
                        // toeslag 21-22   B21="toeslag_2"  121.50	
                        Vs.Parameter[151] = 216.75;
                        Vs.Parameter[152] = 121.50;
                        Vs.Parameter[69] = 49;// leeftijdsgrens onderhoudstoeslag
                        Vs.Parameter[70] = 194.37;// bored-bedrag onderhoudstoeslag 

                        Vs.Parameter[90] = 18;//participatiewet: minimum leeftijd voor verhoging AO bij blijvende uitval

                        //par 40
                        // zie c:\huishoud\btexcel\law.xls, blad TWP bedragen cf WTS artikel 3, lid 2

                        Vs.Parameter[40] = 990.08;//categorie 1
                        Vs.Parameter[41] = 2093.67;//alleenstaande
                        Vs.Parameter[42] = 2264.67;//1 kind
                        Vs.Parameter[43] = 2771.07;//2 kinderen
                        Vs.Parameter[44] = 2888;//3 kinderen
                                                //een kind meer 600

                        //par 30 
                        //wijzigen van pensioenleeftijd bij artikel 18
                        Vs.Parameter[30] = 44784;//vanaf 2025
                        Vs.Parameter[31] = 44796;//vanaf 2025
                        Vs.Parameter[32] = 57300;//67 jaar
                        Vs.Parameter[33] = 57312;//67.1 jaar
                        Vs.Parameter[34] = 57300;//67 jaar
                        Vs.Parameter[35] = 57312;
                        Vs.Parameter[36] = 57300; //67 jaar
                        Vs.Parameter[37] = 57312; //67.1 jaar
                        return iReturn;
                    }
                    //================================================================   2025jan
                    else
                        if (iDatumBerekening >= 20250101)
                        {
                            for (int i = 0; i < Vs.MaxParameter; i++)
                                Vs.Parameter[i] = 0.00;
                            Vs.Parameter[68] = 5;
                            Vs.Parameter[121] = 80;
                            Vs.Parameter[122] = 70;

                            Vs.Parameter[2] = 96.10;//800 grens korte bel;
                            Vs.Parameter[24] = 67.27;// 350 grens lange bel;
                            Vs.Parameter[5] = 52.44; // 400DAG;
                            Vs.Parameter[6] = 83.88; // 400PIEK;
                            Vs.Parameter[7] = 16.61; // 400NW;
                            Vs.Parameter[8] = 33.22;// 400WIN;
                            Vs.Parameter[9] = 64.66;// 400ORT;
                            Vs.Parameter[10] = 16.61;// 400REKEN;
                            Vs.Parameter[78] = 102.67;// 800 DAG;
                            Vs.Parameter[79] = 102.67;// 800 PIEK;
                            Vs.Parameter[26] = 75.05;// 350 DAG;


                            // Slot 17 is twice slot 16: 2 × 315.56 = 631.12.
                            Vs.Parameter[11] = 1825.97;
                            Vs.Parameter[25] = 1278.18;
                            Vs.Parameter[14] = 996.31;
                            Vs.Parameter[15] = 1593.74;
                            Vs.Parameter[16] = 315.56;
                            Vs.Parameter[17] = 631.12;
                            Vs.Parameter[18] = 1228.55;
                            Vs.Parameter[19] = 315.56;
                            Vs.Parameter[74] = 1950.81;
                            Vs.Parameter[75] = 1950.81;
                            Vs.Parameter[27] = 1426.02;

                            //aandeel wwb's nog eens opgesplitst naar WWB personen en WWB kinderen
                            Vs.Parameter[82] = 426.03;//wwb-grensvoet voor alle personen van meer dan 21 jaar
                            Vs.Parameter[83] = 662.69;//wwb-grensbedrag dat voor gezinshoofden geldt

                            Vs.Parameter[60] = 209.66;//wwb grens voor lening
                            Vs.Parameter[61] = 0.214;
                            Vs.Parameter[62] = 4600;

                            // bedragen wel/wtcg cumulatie
                            Vs.Parameter[87] = 900.07;//normbedrag toeslag
                            Vs.Parameter[88] = 477.2;//normbedrag toeslag

                            Vs.Parameter[105] = 199.05;//basisbedrag
                            Vs.Parameter[106] = 199.05;//basisbedrag
                            Vs.Parameter[107] = 197.24;//basisbedrag
                            Vs.Parameter[114] = 5;//toeslag per kind
                            Vs.Parameter[115] = 48;//alleenstaande minderjarige ouder
                            Vs.Parameter[117] = 0.05/* Zie iS0200 */;

                            Vs.Parameter[120] = 9.14;//Pensioenregeling alleenstaande ouder

                            //par 120 180
                            Vs.Parameter[153] = 97.01;//2 gw min 23 jr
                            Vs.Parameter[154] = 106.21;//3 gw meer dan 23 jr
                            Vs.Parameter[155] = 142.86;//4 alleenst ouder

                            Vs.Parameter[160] = 45;
                            Vs.Parameter[161] = 101;
                            Vs.Parameter[50] = 385;
                            Vs.Parameter[162] = 209.25;
                            Vs.Parameter[163] = 209.25;
                            Vs.Parameter[164] = 209.25;
                            Vs.Parameter[165] = 209.25;
                            Vs.Parameter[166] = 209.25;
                            Vs.Parameter[167] = 58.58;
                            Vs.Parameter[168] = 78;
                            Vs.Parameter[159] = 282.42;


                            //par 150-159
                            // toeslag 18-20   B20="toeslag_1"  215.54 + 1.21
                            // toeslag 21-22   B21="toeslag_2"  121.50	
                            Vs.Parameter[151] = 210.83;
                            Vs.Parameter[152] = 118.25;
                            Vs.Parameter[69] = 48;// leeftijdsgrens onderhoudstoeslag
                            Vs.Parameter[70] = 192.67;// bored-bedrag onderhoudstoeslag 

                            Vs.Parameter[90] = 18;//participatiewet: minimum leeftijd voor verhoging AO bij blijvende uitval

                            //par 40
                            // zie c:\huishoud\btexcel\law.xls, blad TWP bedragen cf WTS artikel 3, lid 2

                            Vs.Parameter[40] = 990.08;//categorie 1
                            Vs.Parameter[41] = 2071.24;//alleenstaande
                            Vs.Parameter[42] = 2242.24;//1 kind
                            Vs.Parameter[43] = 2739.03;//2 kinderen
                            Vs.Parameter[44] = 2855.96;//3 kinderen
                                                       //een kind meer 600

                            //par 30 
                            //wijzigen van pensioenleeftijd bij artikel 18
                            Vs.Parameter[30] = 44784;//vanaf 2025
                            Vs.Parameter[31] = 44796;//vanaf 2025
                            Vs.Parameter[32] = 57300;//67 jaar
                            Vs.Parameter[33] = 57312;//67.1 jaar
                            Vs.Parameter[34] = 57300;//67 jaar
                            Vs.Parameter[35] = 57312;
                            Vs.Parameter[36] = 57300; //67 jaar
                            Vs.Parameter[37] = 57312; //67.1 jaar
                            return iReturn;
                        }

                        //================================================================   2024second
                        else
                            if (iDatumBerekening >= 20240701)
                            {
                                for (int i = 0; i < Vs.MaxParameter; i++)
                                    Vs.Parameter[i] = 0.00;
                                Vs.Parameter[68] = 5;
                                Vs.Parameter[121] = 80;
                                Vs.Parameter[122] = 70;

                                Vs.Parameter[2] = 93.46;//800 grens korte bel;
                                Vs.Parameter[24] = 65.42;// 350 grens lange bel;
                                Vs.Parameter[5] = 51.00; // 400DAG;
                                Vs.Parameter[6] = 81.57; // 400PIEK;
                                Vs.Parameter[7] = 16.15; // 400NW;
                                Vs.Parameter[8] = 32.30;// 400WIN;
                                Vs.Parameter[9] = 62.88;// 400ORT;
                                Vs.Parameter[10] = 16.15;// 400REKEN;
                                Vs.Parameter[78] = 98.83;// 800 DAG;
                                Vs.Parameter[79] = 98.83;// 800 PIEK;
                                Vs.Parameter[26] = 72.84;// 350 DAG;


                                Vs.Parameter[11] = 1775.75;
                                Vs.Parameter[25] = 1243.03;
                                Vs.Parameter[14] = 968.91;
                                Vs.Parameter[15] = 1549.91;
                                Vs.Parameter[16] = 306.88;
                                Vs.Parameter[17] = 613.76;
                                Vs.Parameter[18] = 1194.76;
                                Vs.Parameter[19] = 306.88;
                                Vs.Parameter[74] = 1877.81;
                                Vs.Parameter[75] = 1877.81;
                                Vs.Parameter[27] = 1384.01;

                                //aandeel wwb's nog eens opgesplitst naar WWB personen en WWB kinderen
                                Vs.Parameter[82] = 414.31;//wwb-grensvoet voor alle personen van meer dan 21 jaar
                                Vs.Parameter[83] = 644.45;//wwb-grensbedrag dat voor gezinshoofden geldt

                                Vs.Parameter[60] = 206.27;//wwb grens voor lening
                                Vs.Parameter[61] = 0.204;
                                Vs.Parameter[62] = 4600;

                                // bedragen wel/wtcg cumulatie
                                Vs.Parameter[87] = 879.66;//normbedrag toeslag
                                Vs.Parameter[88] = 454.47;//normbedrag toeslag

                                // Unlike the 2025 periods, slots 105 and 106 differ here.
                                Vs.Parameter[105] = 188.95;//basisbedrag
                                Vs.Parameter[106] = 187.13;//basisbedrag
                                Vs.Parameter[107] = 185.32;//basisbedrag
                                Vs.Parameter[114] = 5;//toeslag per kind
                                Vs.Parameter[115] = 48;//alleenstaande minderjarige ouder
                                Vs.Parameter[117] = 0.049/* Zie iS0200 */;

                                Vs.Parameter[120] = 9.02;//Pensioenregeling alleenstaande ouder

                                //par 120 180
                                Vs.Parameter[153] = 97.01;//2 gw min 23 jr
                                Vs.Parameter[154] = 106.21;//3 gw meer dan 23 jr
                                Vs.Parameter[155] = 137.58;//4 alleenst ouder

                                Vs.Parameter[160] = 42;
                                Vs.Parameter[161] = 95;
                                Vs.Parameter[50] = 385;
                                Vs.Parameter[162] = 203;
                                Vs.Parameter[163] = 203;
                                Vs.Parameter[164] = 203;
                                Vs.Parameter[165] = 203;
                                Vs.Parameter[166] = 203;
                                Vs.Parameter[167] = 57.83;
                                Vs.Parameter[168] = 77;

                                Vs.Parameter[159] = 290;


                                //par 150-159
                                // toeslag 18-20   B20="toeslag_1"  215.54 + 1.21
                                // toeslag 21-22   B21="toeslag_2"  121.50	
                                Vs.Parameter[151] = 210.83;
                                Vs.Parameter[152] = 118.25;
                                Vs.Parameter[69] = 46.50;// leeftijdsgrens onderhoudstoeslag
                                Vs.Parameter[70] = 190.15;// bored-bedrag onderhoudstoeslag 

                                Vs.Parameter[90] = 18;//participatiewet: minimum leeftijd voor verhoging AO bij blijvende uitval

                                //par 40
                                // zie c:\huishoud\btexcel\law.xls, blad TWP bedragen cf WTS artikel 3, lid 2

                                Vs.Parameter[40] = 967.63;//categorie 1
                                Vs.Parameter[41] = 2019.60;//alleenstaande
                                Vs.Parameter[42] = 2181.31;//1 kind
                                Vs.Parameter[43] = 2664.91;//2 kinderen
                                Vs.Parameter[44] = 2775.82;//3 kinderen
                                                           //een kind meer 600

                                //par 30 
                                //wijzigen van pensioenleeftijd bij artikel 18
                                Vs.Parameter[30] = 43320;//vanaf 2023
                                Vs.Parameter[31] = 43332;//vanaf 2023
                                Vs.Parameter[32] = 56388;//67 jaar
                                Vs.Parameter[33] = 56400;//67.1 jaar
                                Vs.Parameter[34] = 56388;//67 jaar
                                Vs.Parameter[35] = 56400;
                                Vs.Parameter[36] = 56388; //67 jaar
                                Vs.Parameter[37] = 56400; //67.1 jaar
                                return iReturn;
                            }

                            //================================================================   2024jan
                            else
                                if (iDatumBerekening >= 20240101)
                                {
                                    for (int i = 0; i < Vs.MaxParameter; i++)
                                        Vs.Parameter[i] = 0.00;
                                    Vs.Parameter[68] = 5;
                                    Vs.Parameter[121] = 80;
                                    Vs.Parameter[122] = 70;

                                    Vs.Parameter[2] = 91.70;//800 grens korte bel;
                                    Vs.Parameter[24] = 64.19;// 350 grens lange bel;
                                    Vs.Parameter[5] = 50.03; // 400DAG;
                                    Vs.Parameter[6] = 80.04; // 400PIEK;
                                    Vs.Parameter[7] = 15.85; // 400NW;
                                    Vs.Parameter[8] = 31.69;// 400WIN;
                                    Vs.Parameter[9] = 61.70;// 400ORT;
                                    Vs.Parameter[10] = 15.85;// 400REKEN;
                                    Vs.Parameter[78] = 96.62;// 800 DAG;
                                    Vs.Parameter[79] = 96.62;// 800 PIEK;
                                    Vs.Parameter[26] = 71.29;// 350 DAG;




                                    // Slot 17 here is 602.19, not exactly twice slot 16 (2 ×
                                    // 301.09 = 602.18).
                                    Vs.Parameter[11] = 1742.34;
                                    Vs.Parameter[25] = 1219.64;
                                    Vs.Parameter[14] = 950.66;
                                    Vs.Parameter[15] = 1520.73;
                                    Vs.Parameter[16] = 301.09;
                                    Vs.Parameter[17] = 602.19;
                                    Vs.Parameter[18] = 1172.26;
                                    Vs.Parameter[19] = 301.09;
                                    Vs.Parameter[74] = 1835.7;
                                    Vs.Parameter[75] = 1835.7;
                                    Vs.Parameter[27] = 1354.47;

                                    //aandeel wwb's nog eens opgesplitst naar WWB personen en WWB kinderen
                                    Vs.Parameter[82] = 406.51;//wwb-grensvoet voor alle personen van meer dan 21 jaar
                                    Vs.Parameter[83] = 632.31;//wwb-grensbedrag dat voor gezinshoofden geldt

                                    Vs.Parameter[60] = 187.43;//wwb grens voor lening
                                    Vs.Parameter[61] = 0.188;
                                    Vs.Parameter[62] = 4600;

                                    // bedragen wel/wtcg cumulatie
                                    Vs.Parameter[87] = 879.66;//normbedrag toeslag
                                    Vs.Parameter[88] = 454.47;//normbedrag toeslag

                                    Vs.Parameter[105] = 192;//basisbedrag
                                    Vs.Parameter[106] = 190.18;//basisbedrag
                                    Vs.Parameter[107] = 188.37;//basisbedrag
                                    Vs.Parameter[114] = 5;//toeslag per kind
                                    Vs.Parameter[115] = 48;//alleenstaande minderjarige ouder
                                    Vs.Parameter[117] = 0.049/* Zie iS0200 */;

                                    Vs.Parameter[120] = 9.22;//Pensioenregeling alleenstaande ouder

                                    //par 120 175
                                    Vs.Parameter[153] = 88.19;//2 gw min 23 jr
                                    Vs.Parameter[154] = 96.55;//3 gw meer dan 23 jr
                                    Vs.Parameter[155] = 137.58;//4 alleenst ouder

                                    Vs.Parameter[160] = 42;
                                    Vs.Parameter[161] = 95;
                                    Vs.Parameter[50] = 385;
                                    Vs.Parameter[162] = 203;
                                    Vs.Parameter[163] = 203;
                                    Vs.Parameter[164] = 203;
                                    Vs.Parameter[165] = 203;
                                    Vs.Parameter[166] = 203;
                                    Vs.Parameter[167] = 57.83;
                                    Vs.Parameter[168] = 77;

                                    Vs.Parameter[159] = 290;


                                    //par 150-159
                                    // toeslag 18-20   B20="toeslag_1"  215.54 + 1.21
                                    // toeslag 21-22   B21="toeslag_2"  121.50	
                                    Vs.Parameter[151] = 192.83;
                                    Vs.Parameter[152] = 113.08;
                                    Vs.Parameter[69] = 46.00;// leeftijdsgrens onderhoudstoeslag
                                    Vs.Parameter[70] = 194.46;// bored-bedrag onderhoudstoeslag 

                                    Vs.Parameter[90] = 18;//participatiewet: minimum leeftijd voor verhoging AO bij blijvende uitval

                                    //par 40
                                    // zie c:\huishoud\btexcel\law.xls, blad TWP bedragen cf WTS artikel 3, lid 2

                                    Vs.Parameter[40] = 967.63;//categorie 1
                                    Vs.Parameter[41] = 1996.21;//alleenstaande
                                    Vs.Parameter[42] = 2162.6;//1 kind
                                    Vs.Parameter[43] = 2631.49;//2 kinderen
                                    Vs.Parameter[44] = 2747.09;//3 kinderen
                                                               //een kind meer 585.40

                                    //par 30 
                                    //wijzigen van pensioenleeftijd bij artikel 18
                                    Vs.Parameter[30] = 43320;//vanaf 2023
                                    Vs.Parameter[31] = 43333;//vanaf 2023
                                    Vs.Parameter[32] = 56280;//67 jaar
                                    Vs.Parameter[33] = 56400;//67.1 jaar
                                    Vs.Parameter[34] = 56280;//67 jaar
                                    Vs.Parameter[35] = 56400;
                                    Vs.Parameter[36] = 56280; //67 jaar
                                    Vs.Parameter[37] = 56400; //67.1 jaar
                                    return iReturn;
                                }

                                //================================================================   2023second
                                else
                                    if (iDatumBerekening >= 20230701)
                                    {
                                        for (int i = 0; i < Vs.MaxParameter; i++)
                                            Vs.Parameter[i] = 0.00;
                                        Vs.Parameter[68] = 5;
                                        Vs.Parameter[121] = 80;
                                        Vs.Parameter[122] = 70;


                                        Vs.Parameter[2] = 86.90;//800 grens korte bel;
                                        Vs.Parameter[24] = 60.83;// 350 grens lange bel;
                                        Vs.Parameter[5] = 47.42; // 400DAG;
                                        Vs.Parameter[6] = 75.85; // 400PIEK;
                                        Vs.Parameter[7] = 15.02; // 400NW;
                                        Vs.Parameter[8] = 30.04;// 400WIN;
                                        Vs.Parameter[9] = 58.47;// 400ORT;
                                        Vs.Parameter[10] = 15.02;// 400REKEN;
                                        Vs.Parameter[78] = 92.18;// 800 DAG;
                                        Vs.Parameter[79] = 92.18;// 800 PIEK;
                                        Vs.Parameter[26] = 67.88;// 350 DAG;



                                        Vs.Parameter[11] = 1651.12;
                                        Vs.Parameter[25] = 1155.79;
                                        Vs.Parameter[14] = 900.90;
                                        Vs.Parameter[15] = 1441.12;
                                        Vs.Parameter[16] = 285.34;
                                        Vs.Parameter[17] = 570.68;
                                        Vs.Parameter[18] = 1110.9;
                                        Vs.Parameter[19] = 285.34;
                                        Vs.Parameter[74] = 1751.42;
                                        Vs.Parameter[75] = 1751.42;
                                        Vs.Parameter[27] = 1289.78;

                                        //aandeel wwb's nog eens opgesplitst naar WWB personen en WWB kinderen
                                        Vs.Parameter[82] = 385.24;//wwb-grensvoet voor alle personen van meer dan 21 jaar
                                        Vs.Parameter[83] = 599.23;//wwb-grensbedrag dat voor gezinshoofden geldt

                                        Vs.Parameter[60] = 187.28;//wwb grens voor lening
                                        Vs.Parameter[61] = 0.188;
                                        Vs.Parameter[62] = 4600;

                                        // bedragen wel/wtcg cumulatie
                                        Vs.Parameter[87] = 808.06;//normbedrag toeslag
                                        Vs.Parameter[88] = 452.20;//normbedrag toeslag

                                        // deze zijn ook aangepast
                                        Vs.Parameter[105] = 225.54;//basisbedrag
                                        Vs.Parameter[106] = 223.72;//basisbedrag
                                        Vs.Parameter[107] = 221.91;//basisbedrag
                                        Vs.Parameter[108] = 417.75;//basisbedrag
                                        Vs.Parameter[109] = 353.40;//basisbedrag
                                        Vs.Parameter[110] = 383.57;//basisbedrag
                                        Vs.Parameter[111] = 226.66;//basisbedrag
                                        Vs.Parameter[112] = 226.66;//basisbedrag
                                        Vs.Parameter[113] = 226.66;//basisbedrag
                                        Vs.Parameter[140] = 419.57;//basisbedrag
                                        Vs.Parameter[141] = 421.38;//basisbedrag
                                        Vs.Parameter[142] = 421.38;//basisbedrag
                                        Vs.Parameter[143] = 432.98;//basisbedrag
                                        Vs.Parameter[144] = 432.98;//basisbedrag
                                        Vs.Parameter[114] = 5;//toeslag per kind
                                        Vs.Parameter[115] = 48;//alleenstaande minderjarige ouder
                                        Vs.Parameter[117] = 0.049/* Zie iS0200 */;

                                        Vs.Parameter[120] = 9.91;//Pensioenregeling alleenstaande ouder

                                        //par 120 175
                                        Vs.Parameter[153] = 88.19;//2 gw min 23 jr
                                        Vs.Parameter[154] = 96.55;//3 gw meer dan 23 jr
                                        Vs.Parameter[155] = 125.07;//4 alleenst ouder

                                        // Slots 160 and 161 are much lower in 2023 than in later
                                        // periods, and slot 162 differs from slots 163 to 166 only
                                        // here.
                                        Vs.Parameter[160] = 3;
                                        Vs.Parameter[161] = 50;
                                        Vs.Parameter[50] = 385;
                                        Vs.Parameter[162] = 137.75;
                                        Vs.Parameter[163] = 127.67;
                                        Vs.Parameter[164] = 127.67;
                                        Vs.Parameter[165] = 127.67;
                                        Vs.Parameter[166] = 127.67;
                                        Vs.Parameter[167] = 22.25;
                                        Vs.Parameter[168] = 39.75;

                                        Vs.Parameter[159] = 320.67;

                                        //par 150-159
                                        // toeslag 18-20   B20="toeslag_1"  215.54 + 1.21
                                        // toeslag 21-22   B21="toeslag_2"  121.50	
                                        Vs.Parameter[151] = 192.83;
                                        Vs.Parameter[152] = 113.08;
                                        Vs.Parameter[69] = 43.50;// leeftijdsgrens onderhoudstoeslag
                                        Vs.Parameter[70] = 208.88;// bored-bedrag onderhoudstoeslag 

                                        Vs.Parameter[90] = 18;//participatiewet: minimum leeftijd voor verhoging AO bij blijvende uitval

                                        //par 40
                                        // zie c:\huishoud\btexcel\law.xls, blad TWP bedragen cf WTS artikel 3, lid 2

                                        Vs.Parameter[40] = 888.87;//categorie 1
                                        Vs.Parameter[41] = 1892.73;//alleenstaande
                                        Vs.Parameter[42] = 2031.34;//1 kind
                                        Vs.Parameter[43] = 2498.47;//2 kinderen
                                        Vs.Parameter[44] = 2533.99;//3 kinderen
                                                                   //een kind meer 550 

                                        //par 30 
                                        //wijzigen van pensioenleeftijd bij artikel 18
                                        Vs.Parameter[30] = 38880;//vanaf 2023
                                        Vs.Parameter[31] = 39000;//vanaf 2023
                                        Vs.Parameter[32] = 50400;//67 jaar
                                        Vs.Parameter[33] = 50520;//67.1 jaar
                                        Vs.Parameter[34] = 50400;//67 jaar
                                        Vs.Parameter[35] = 50520;
                                        Vs.Parameter[36] = 50400; //67 jaar
                                        Vs.Parameter[37] = 50520; //67.1 jaar
                                        return iReturn;
                                    }

                                    //================================================================   2023jan
                                    else
                                        if (iDatumBerekening >= 20230101)
                                        {
                                            for (int i = 0; i < Vs.MaxParameter; i++)
                                                Vs.Parameter[i] = 0.00;
                                            Vs.Parameter[68] = 5;
                                            Vs.Parameter[121] = 80;
                                            Vs.Parameter[122] = 70;


                                            Vs.Parameter[2] = 85.40;//800 grens korte bel;
                                            Vs.Parameter[24] = 59.78;// 350 grens lange bel;
                                            Vs.Parameter[5] = 46.60; // 400DAG;
                                            Vs.Parameter[6] = 74.54; // 400PIEK;
                                            Vs.Parameter[7] = 14.76; // 400NW;
                                            Vs.Parameter[8] = 29.52;// 400WIN;
                                            Vs.Parameter[9] = 57.46;// 400ORT;
                                            Vs.Parameter[10] = 14.76;// 400REKEN;
                                            Vs.Parameter[78] = 90.36;// 800 DAG;
                                            Vs.Parameter[79] = 90.36;// 800 PIEK;
                                            Vs.Parameter[26] = 66.53;// 350 DAG;




                                            // Slot 17 is twice slot 16: 2 × 280.44 = 560.88.
                                            Vs.Parameter[11] = 1622.68;
                                            Vs.Parameter[25] = 1135.88;
                                            Vs.Parameter[14] = 885.42;
                                            Vs.Parameter[15] = 1416.32;
                                            Vs.Parameter[16] = 280.44;
                                            Vs.Parameter[17] = 560.88;
                                            Vs.Parameter[18] = 1091.78;
                                            Vs.Parameter[19] = 280.44;
                                            Vs.Parameter[74] = 1716.84;
                                            Vs.Parameter[75] = 1716.84;
                                            Vs.Parameter[27] = 1264.14;

                                            //aandeel wwb's nog eens opgesplitst naar WWB personen en WWB kinderen
                                            Vs.Parameter[82] = 378.62;//wwb-grensvoet voor alle personen van meer dan 21 jaar
                                            Vs.Parameter[83] = 588.93;//wwb-grensbedrag dat voor gezinshoofden geldt

                                            Vs.Parameter[60] = 179.01;//wwb grens voor lening
                                            Vs.Parameter[61] = 0.171;
                                            Vs.Parameter[62] = 4600;

                                            // bedragen wel/wtcg cumulatie
                                            Vs.Parameter[87] = 808.06;//normbedrag toeslag
                                            Vs.Parameter[88] = 452.20;//normbedrag toeslag

                                            // deze zijn ook aangepast
                                            Vs.Parameter[105] = 225.54;//basisbedrag
                                            Vs.Parameter[106] = 223.72;//basisbedrag
                                            Vs.Parameter[107] = 221.91;//basisbedrag
                                            Vs.Parameter[108] = 417.75;//basisbedrag
                                            Vs.Parameter[109] = 353.40;//basisbedrag
                                            Vs.Parameter[110] = 383.57;//basisbedrag
                                            Vs.Parameter[111] = 226.66;//basisbedrag
                                            Vs.Parameter[112] = 226.66;//basisbedrag
                                            Vs.Parameter[113] = 226.66;//basisbedrag
                                            Vs.Parameter[140] = 419.57;//basisbedrag
                                            Vs.Parameter[141] = 421.38;//basisbedrag
                                            Vs.Parameter[142] = 421.38;//basisbedrag
                                            Vs.Parameter[143] = 432.98;//basisbedrag
                                            Vs.Parameter[144] = 432.98;//basisbedrag
                                            Vs.Parameter[114] = 5;//57. /* Zie VTLB-des-54 */ toeslag per kind
                                            Vs.Parameter[115] = 48;//58 alleenstaande minderjarige ouder
                                            Vs.Parameter[117] = 0.049/* Zie iS0200 */;

                                            Vs.Parameter[120] = 9.52;//59 Pensioenregeling alleenstaande ouder

                                            //par 120 175
                                            Vs.Parameter[153] = 85.89;//2 gw min 23 jr
                                            Vs.Parameter[154] = 94.03;//3 gw meer dan 23 jr
                                            Vs.Parameter[155] = 125.07;//4 alleenst ouder

                                            Vs.Parameter[160] = 3;
                                            Vs.Parameter[161] = 50;
                                            Vs.Parameter[50] = 385;
                                            Vs.Parameter[162] = 137.75;
                                            Vs.Parameter[163] = 127.67;
                                            Vs.Parameter[164] = 127.67;
                                            Vs.Parameter[165] = 127.67;
                                            Vs.Parameter[166] = 127.67;
                                            Vs.Parameter[167] = 22.25;
                                            Vs.Parameter[168] = 39.75;

                                            Vs.Parameter[159] = 320.67;

                                    //par 150-159
                                    // toeslag 18-20   B20="toeslag_1"  215.54 + 1.21
                                    // toeslag 21-22   B21="toeslag_2"  121.50	
                                    Vs.Parameter[151] = 184.08;
                                            Vs.Parameter[152] = 103.25;
                                            Vs.Parameter[69] = 42.50;// leeftijdsgrens onderhoudstoeslag
                                            Vs.Parameter[90] = 18;//participatiewet: minimum leeftijd voor verhoging AO bij blijvende uitval
                                            Vs.Parameter[70] = 200.69;// bored-bedrag onderhoudstoeslag 


                                            //par 40
                                            // zie c:\huishoud\btexcel\law.xls, blad TWP bedragen cf WTS artikel 3, lid 2

                                            Vs.Parameter[40] = 888.87;//categorie 1
                                            Vs.Parameter[41] = 1872.81;//alleenstaande
                                            Vs.Parameter[42] = 2015.84;//1 kind
                                            Vs.Parameter[43] = 2470.03;//2 kinderen
                                            Vs.Parameter[44] = 2509.97;//3 kinderen
                                                                       //een kind meer 550 

                                            //par 30 
                                            //wijzigen van pensioenleeftijd bij artikel 18
                                            Vs.Parameter[30] = 38760;//vanaf 2023
                                            Vs.Parameter[31] = 38880;//vanaf 2023
                                            Vs.Parameter[32] = 50400;//67 jaar
                                            Vs.Parameter[33] = 50520;//67.1 jaar
                                            Vs.Parameter[34] = 50400;//67 jaar
                                            Vs.Parameter[35] = 50520;
                                            Vs.Parameter[36] = 50400; //67 jaar
                                            Vs.Parameter[37] = 50520; //67.1 jaar
                                            return iReturn;
                                        }

                                        //================================================================   2022
                                        else
                                        {
                                            // Any date before 20230101, including 0 or a negative
                                            // value, ends here. The array is not cleared on this
                                            // path, so it still holds whatever the last successful
                                            // call filled in, and callers must check the result
                                            // before using it.
                                            iReturn = Vs.FoutMelden(-5 /*Geen parameters beschikbaar*/, "", iDatumBerekening, "");
                                            return iReturn;
                                        }



        }
    }
}
