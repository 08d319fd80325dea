/*
 * Converts dates between the Ethiopian and Gregorian calendars as text. ConvertToGregorian reads a
 * "month day, year" string with an Ethiopian month name and returns M/d/yyyy. ConvertToEthiopian
 * and ConvertToEthiopian2 read slash-separated Gregorian text in day-first or month-first order
 * and return the "month day, year" form that ConvertToGregorian reads back. Both directions finish
 * in a per-month table of offsets driven by isLeapYear, whose leap years are those reached from
 * initialYear in steps of four, and, around February, by isLeapYearGC. CompletedYears stands apart
 * and works on DateTime values.
 */
using System;
using System.Web;
namespace ZENNORIA.Supporting_Tools
{
    public class DateConverter
    {       
        /// <summary>
        /// This is the starting point of isLeapYear's four-year sequence: 1899, 1903, and so on
        /// through 2011 and 2015 count as leap, and no year below it ever does.
        /// </summary>
        private int initialYear = 1899;

        /// <summary>
        /// Completed calendar years from birth to today, both taken as dates: twenty years and
        /// seven months gives 20, and a birthday still ten days away does not count yet.
        /// </summary>
        public static int CompletedYears(DateTime birth, DateTime today)
        {
            int years = today.Year - birth.Year;
            // AddYears keeps today's month and day, but February 29 lands on February 28 in a
            // non-leap year. For a birth on February 29, 2000 and today February 28, 2001, years
            // starts at 1, the birth date is later than February 28, 2000, and the result is 0.
            if (birth.Date > today.Date.AddYears(-years))
                years--;
            return years;
        }

        /// <summary>
        /// Returns 1 for a Gregorian leap year and 0 otherwise. A year qualifies if it is divisible
        /// by 4, except for century years not divisible by 400, so 1900 gives 0 and 2000 gives 1.
        /// </summary>
        public int isLeapYearGC(int yearToBeChecked)
        {
            if (yearToBeChecked % 4 == 0)
                if (yearToBeChecked % 100 == 0)
                    if (yearToBeChecked % 400 == 0)
                        return 1;
                    else
                        return 0;
                else
                    return 1;
            else
                return 0;          
        }  
        
        public int isLeapYear(int yearToBeChecked)
        {
            
            // Walks upward from initialYear in steps of four, so the result is 1 exactly when the
            // year is at least 1899 and (year - 1899) is a multiple of 4. For example, 2011 gives
            // 1 and 2012 gives 0. The loop runs about (year - 1899) / 4 times.
            for (int yearsOnlineEth = initialYear; yearsOnlineEth <= yearToBeChecked; yearsOnlineEth = yearsOnlineEth + 4)
            {
                if (yearToBeChecked == yearsOnlineEth)
                    return 1;
            }
            return 0;
            
        }

        /// <summary>
        /// Input must look like "መስከረም 1, 2010". Splitting on both space and comma leaves an empty
        /// entry between ',' and ' ', so the parts are month, day, empty, year, and the year sits
        /// at index 3. A missing part throws IndexOutOfRangeException, and a non-numeric day or
        /// year throws FormatException.
        /// </summary>
        public string ConvertToGregorian(string etDate)
        {
            string test = etDate;
            string[] dateSplit = test.Split(new char[] { ' ', ',' });
            string[] monthsEthiopian = { "መስከረም", "ጥቅምት", "ሕዳር", "ታህሳስ", "ጥር", "የካቲት", "መጋቢት", "ሚያዝያ", "ግንቦት", "ሰኔ", "ሐምሌ", "ነሐሴ", "ጳጉሜ" };
            int day = int.Parse(dateSplit[1]);
            int year = int.Parse(dateSplit[3]);
            int month = 0;
            string monthEth = dateSplit[0];
            // All thirteen names are searched, the last being the short thirteenth month. A name
            // that matches none leaves month at 0, which ConvertToGregorianMain turns into -1 and
            // answers with an empty string.
            for (int i = 0; i <= 12; i++)
            {
                if (monthsEthiopian[i] == monthEth)
                {
                    month = i + 1;
                    break;
                }
            }
            return ConvertToGregorianMain(day, month, year);
        }

        /// <summary>
        /// Expects month/day/year text such as "09/11/2017". The locals named year and day actually
        /// hold the day and year fields. Because they are passed as (year, month, day) into the
        /// (day, month, year) parameters, ConvertToEthiopianMain still receives the day as day and
        /// the year as year. Time parts after a space are split off and ignored.
        /// </summary>
        public string ConvertToEthiopian2(string gcDate)
        {
            string test = gcDate;
            string[] dateSplit = test.Split(new char[] { '/', ' ', ':' });
            int year = int.Parse(dateSplit[1]);
            Console.Write(year);
            int month = int.Parse(dateSplit[0]);
            int day = int.Parse(dateSplit[2]);
            string dateEt = ConvertToEthiopianMain(year, month, day);

            return ConvertToEthiopianMain(year, month, day);
        }
        /// <summary>
        /// Applies the same parsing to day-first text such as "11/09/2017", taking indexes 0, 1 and
        /// 2 as day, month and year.
        /// </summary>
        public string ConvertToEthiopian(string gcDate)
        {
            string test = gcDate;
            string[] dateSplit = test.Split(new char[] { '/', ' ', ':' });
            int year = int.Parse(dateSplit[2]);
            Console.Write(year);
            int month = int.Parse(dateSplit[1]);
            int day = int.Parse(dateSplit[0]);
            string dateEt = ConvertToEthiopianMain(day, month, year);

            return ConvertToEthiopianMain(day, month, year);
        }

        /// <summary>
        /// The month arrives 1-based and is made 0-based here. isLeap is 1 when the preceding
        /// Ethiopian year is leap under isLeapYear, and in the first six months it moves each split
        /// point and Gregorian day by one. Each branch compares the day against the point where the
        /// Ethiopian month crosses into the next Gregorian month. The year is 7 added before that
        /// January and 8 after it.
        /// </summary>
        private string ConvertToGregorianMain(int day, int month, int year)
        {
            month -= 1;
            int dayGC;
            int monthGC;
            int yearGC;
            int isLeap = isLeapYear(year - 1);
            int isLeapGC;
            // For example, take day 1, month 1 (now 0), year 2010. isLeapYear(2009) is 0 and 1 <=
            // 20, so the result is month 9, day 11, year 2017, giving "9/11/2017".
            if (month == 0)
            {
                yearGC = year + 7;
                if (day <= 20 - isLeap)
                {
                    monthGC = month + 9;
                    dayGC = day + 10 + isLeap;
                }
                else
                {
                    monthGC = month + 10;
                    if (isLeap == 1)
                        dayGC = day - 19;
                    else
                        dayGC = day - 20;
                }
                return monthGC + "/" + dayGC + "/" + yearGC;
            }
            else if (month == 1)
            {
                yearGC = year + 7;
                if (day <= 21 - isLeap)
                {
                    monthGC = month + 9;
                    dayGC = day + 10 + isLeap;
                }
                else
                {
                    monthGC = month + 10;
                    if (isLeap == 1)
                        dayGC = day - 20;
                    else
                        dayGC = day - 21;
                }
                return monthGC + "/" + dayGC + "/" + yearGC;
            }
            else if (month == 2)
            {
                yearGC = year + 7;
                if (day <= 21 - isLeap)
                {
                    monthGC = month + 9;
                    dayGC = day + 9 + isLeap;
                }
                else
                {
                    monthGC = month + 10;

                    if (isLeap == 1)
                        dayGC = day - 20;
                    else
                        dayGC = day - 21;
                }
                return monthGC + "/" + dayGC + "/" + yearGC;
            }
            else if (month == 3)
            {
                // The fourth month spans the Gregorian new year, so the year offset is chosen
                // inside the branch. Day 23 of this month in 2010 with isLeap 0 passes 22 and
                // gives month 1, day 1, year 2018.
                if (day <= 22 - isLeap)
                {
                    yearGC = year + 7;
                    monthGC = month + 9;
                    dayGC = day + 9 + isLeap;
                }
                else
                {
                    yearGC = year + 8;
                    monthGC = month - 2;
                    if (isLeap == 1)
                        dayGC = day - 21;
                    else
                        dayGC = day - 22;
                }
                return monthGC + "/" + dayGC + "/" + yearGC;
            }
            else if (month == 4)
            {
                yearGC = year + 8;
                if (day <= 23 - isLeap)
                {
                    monthGC = month - 3;
                    dayGC = day + 8 + isLeap;
                }
                else
                {
                    monthGC = month - 2;
                    if (isLeap == 1)
                        dayGC = day - 22;
                    else
                        dayGC = day - 23;
                }
                return monthGC + "/" + dayGC + "/" + yearGC;
            }
            else if (month == 5)
            {
                yearGC = year + 8;
                // This month contains the end of February, so the split point also moves with the
                // Gregorian leap year. For day 22 of 2012, isLeap is 1 (from 2011) and isLeapGC is
                // 1 (for 2020), so the threshold is 21 and the result is 3/1/2020.
                isLeapGC = isLeapYearGC(yearGC);
               
                if (day <= 21 + isLeapGC - isLeap)
                {
                    monthGC = month - 3;
                    dayGC = day + 7 + isLeap;
                }
                else
                {
                    monthGC = month - 2;
                    if (isLeap == 1)
                        dayGC = day - ( 20 + isLeapGC);
                    else
                        dayGC = day - (21 + isLeapGC);
                }
                return monthGC + "/" + dayGC + "/" + yearGC;
            }
            else if (month == 6)
            {
                yearGC = year + 8;
                // From this month on, the thresholds and offsets are fixed and ignore both isLeap
                // and isLeapGC.
                if (day <= 22)
                {
                    monthGC = month - 3;
                    dayGC = day + 9;
                }
                else
                {
                    monthGC = month - 2;
                    dayGC = day - 22;
                }
                return monthGC + "/" + dayGC + "/" + yearGC;
            }
            else if (month == 7)
            {
                yearGC = year + 8;
                if (day <= 22)
                {
                    monthGC = month - 3;
                    dayGC = day + 8;
                }
                else
                {
                    monthGC = month - 2;
                    dayGC = day - 22;
                }
                return monthGC + "/" + dayGC + "/" + yearGC;
            }
            else if (month == 8)
            {
                yearGC = year + 8;
                if (day <= 23)
                {
                    monthGC = month - 3;
                    dayGC = day + 8;
                }
                else
                {
                    monthGC = month - 2;
                    dayGC = day - 23;
                }
                return monthGC + "/" + dayGC + "/" + yearGC;
            }
            else if (month == 9)
            {
                yearGC = year + 8;
                if (day <= 23)
                {
                    monthGC = month - 3;
                    dayGC = day + 7;
                }
                else
                {
                    monthGC = month - 2;
                    dayGC = day - 23;
                }
                return monthGC + "/" + dayGC + "/" + yearGC;
            }
            else if (month == 10)
            {
                yearGC = year + 8;
                if (day <= 24)
                {
                    monthGC = month - 3;
                    dayGC = day + 7;
                }
                else
                {
                    monthGC = month - 2;
                    dayGC = day - 24;
                }
                return monthGC + "/" + dayGC + "/" + yearGC;
            }
            else if (month == 11)
            {
                yearGC = year + 8;
                if (day <= 25)
                {
                    monthGC = month - 3;
                    dayGC = day + 6;
                }
                else
                {
                    monthGC = month - 2;
                    dayGC = day - 25;
                }
                return monthGC + "/" + dayGC + "/" + yearGC;
            }
            else if (month == 12)
            {
                // The thirteenth month lies wholly in September, so only a fixed offset of five
                // days is added, with no split test.
                yearGC = year + 8;
                monthGC = month - 3;
                dayGC = day + 5;

                return monthGC + "/" + dayGC + "/" + yearGC;
            }
            else
                return "";
        }

        
        
        /// <summary>
        /// Takes a 1-based Gregorian month and returns "monthName day, year" with a comma, the form
        /// ConvertToGregorian parses. isLeap tests year - 9, the Ethiopian year before the one in
        /// progress during January and February, and a leap result moves the split point in those
        /// months by a day.
        /// </summary>
        private string ConvertToEthiopianMain(int day, int month, int year)
        {
            month -= 1;
            int dayET;
            string monthET;
            int yearET;
            int isLeap = isLeapYear(year - 9);
            int isLeapCG = isLeapYearGC(year);
            // For example, January 1, 2018 gives isLeapYear(2009) = 0 and 1 <= 8, so the result is
            // "ታህሳስ 23, 2010", the reverse of the fourth-month example in ConvertToGregorianMain.
            if (month == 0)
            {
                yearET = year - 8;
                if (day <= 8 + isLeap)
                {
                    monthET = "ታህሳስ";
                    dayET = day + 22 - isLeap;
                }
                else
                {
                    monthET = "ጥር";
                    if (isLeap == 1)
                        dayET = day - 9;
                    else
                        dayET = day - 8;
                }
                return monthET + " " + dayET + ", " + yearET;
            }
            else if (month == 1)
            {
                yearET = year - 8;
                if (day <= 7 + isLeap)
                {
                    monthET = "ጥር";
                    dayET = day + 23 - isLeap;
                }
                else
                {
                    monthET = "የካቲት";
                    if (isLeap == 1)
                        dayET = day - 8;
                    else
                        dayET = day - 7;
                }
                return monthET + " " + dayET + ", " + yearET;
            }
            else if (month == 2)
            {
                yearET = year - 8;
                if (day <= 9)
                {
                    monthET = "የካቲት";
                    dayET = day + 21;
                }
                else
                {
                    monthET = "መጋቢት";
                    dayET = day - 9;
                }
                return monthET + " " + dayET + ", " + yearET;
            }
            else if (month == 3)
            {
                yearET = year - 8;
                if (day <= 8)
                {
                    monthET = "መጋቢት";
                    dayET = day + 22;
                }
                else
                {
                    monthET = "ሚያዝያ";
                    dayET = day - 8;
                }
                return monthET + " " + dayET + ", " + yearET;
            }
            else if (month == 4)
            {
                yearET = year - 8;
                if (day <= 8)
                {
                    monthET = "ሚያዝያ";
                    dayET = day + 22;
                }
                else
                {
                    monthET = "ግንቦት";
                    dayET = day - 8;
                }
                return monthET + " " + dayET + ", " + yearET;
            }
            else if (month == 5)
            {
                yearET = year - 8;
                if (day <= 7)
                {
                    monthET = "ግንቦት";
                    dayET = day + 23;
                }
                else
                {
                    monthET = "ሰኔ";
                    dayET = day - 7;
                }
                return monthET + " " + dayET + ", " + yearET;
            }
            else if (month == 6)
            {
                yearET = year - 8;
                if (day <= 7)
                {
                    monthET = "ሰኔ";
                    dayET = day + 23;
                }
                else
                {
                    monthET = "ሐምሌ";
                    dayET = day - 7;
                }
                return monthET + " " + dayET + ", " + yearET;
            }
            else if (month == 7)
            {
                yearET = year - 8;
                if (day <= 6)
                {
                    monthET = "ሐምሌ";
                    dayET = day + 24;
                }
                else
                {
                    monthET = "ነሐሴ";
                    dayET = day - 6;
                }
                return monthET + " " + dayET + ", " + yearET;
            }
            else if (month == 8)
            {
                // September holds the end of the Ethiopian year. leapYear tests year - 8, the
                // Ethiopian year ending this month. If it is leap, its last month runs six days
                // instead of five and the new year starts one day later.
                int leapYear = isLeapYear(year - 8);
                if (day <= 5)
                {
                    monthET = "ነሐሴ";
                    yearET = year - 8;
                    dayET = day + 25;
                }
                else
                {
                    // For example, September 11, 2017 with isLeapYear(2009) = 0 is past 10, so it
                    // becomes day 11 - 10 = 1 of the first month of 2010, matching the
                    // ConvertToGregorian example.
                    if (day >= 6 && day <= 10 + leapYear)
                    {
                        monthET = "ጳጉሜ";
                        yearET = year - 8;
                        dayET = day - 5;
                    }
                    else
                    {
                        monthET = "መስከረም";
                        yearET = year - 7;
                        
                        dayET = day;
                        if (leapYear == 1)
                            dayET -= 11;
                        else
                            dayET -= 10;
                    }
                }
                return monthET + " " + dayET + ", " + yearET;
            }
            else if (month == 9)
            {
                // For the rest of the year, year - 8 is the Ethiopian year that has just ended.
                // When it is leap, each split point moves one day later and the Ethiopian day
                // number drops by one.
                int leapYear = isLeapYear(year - 8);
                yearET = year - 7;
                if (day <= 10 + leapYear)
                {
                    monthET = "መስከረም";
                    dayET = day;
                    if (leapYear == 1)
                        dayET += 19;
                    else
                        dayET += 20;
                }
                else
                {
                    monthET = "ጥቅምት";
                    dayET = day;
                    if (leapYear == 1)
                        dayET -= 11;
                    else
                        dayET -= 10;
                }
                return monthET + " " + dayET + ", " + yearET;
            }
            else if (month == 10)
            {
                int leapYear = isLeapYear(year - 8);
                yearET = year - 7;
                if (day <= 9 + leapYear)
                {
                    monthET = "ጥቅምት";
                    dayET = day;
                    if (leapYear == 1)
                        dayET += 20;
                    else
                        dayET += 21;
                }
                else
                {
                    monthET = "ሕዳር";
                    dayET = day;
                    if (leapYear == 1)
                        dayET -= 10;
                    else
                        dayET -= 9;
                }
                return monthET + " " + dayET + ", " + yearET;
            }
            else if (month == 11)
            {
                // December is the last month handled here, and a month outside 1 to 12 falls
                // through to the empty string.
                int leapYear = isLeapYear(year - 8);
                yearET = year - 7;
                if (day <= 9 + leapYear)
                {
                    monthET = "ሕዳር";
                    dayET = day ;
                    if (leapYear == 1)
                        dayET += 20;
                    else
                        dayET += 21;
                }
                else
                {
                    monthET = "ታህሳስ";
                    dayET = day ;
                    if (leapYear == 1)
                        dayET -= 10;
                    else
                        dayET -= 9;
                }
                return monthET + " " + dayET + ", " + yearET;
            }
            else
                return "";
        }
    }
}
