/*
 * Checks an input string against length bounds, a shallow XML shape test and a printable-character
 * range, and collects one ESecurityError for each check it runs. It also builds an XmlDocument
 * from a string, but only when that shape test passes. DoCheckSecurity is the entry point: its
 * shorter overloads pass false for the optional checks, and the full overload runs the two size
 * checks first and the optional checks after them.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Text.RegularExpressions;

namespace Ralvero.Core.Syst
{
   public class CheckSecurity
    {
       #region Enum
       public enum ESecurityError
       {
           MinSizeError,
           MaxSizeError,
           ValidFormatError,
           NotPrintableError,
           NoError

       }
       #endregion

       #region Functions
       /// <summary>
       /// Create a xmlDocument from string
       /// </summary>
       public static XmlDocument MakeXmlDoc(String bufferToCheck)
       {
           XmlDocument doc = new XmlDocument();
           // A null resolver keeps LoadXml from fetching external DTDs or entities.
           doc.XmlResolver = null;
           // Input that fails the shallow shape test yields an empty document; input that passes
           // the test but is not well-formed still throws from LoadXml.
           if (CheckSecurity.IsValidXmlFormat(bufferToCheck) == ESecurityError.NoError)
           {
               doc.LoadXml(bufferToCheck);
           }
           return doc;
       }

       public static List<ESecurityError> DoCheckSecurity(String bufferToCheck, int nbCharMin, int nbCharMax)
       {
           return CheckSecurity.DoCheckSecurity(bufferToCheck, nbCharMin, nbCharMax, false, false);
       }

       public static List<ESecurityError> DoCheckSecurity(String bufferToCheck, int nbCharMin, int nbCharMax, bool checkPrintable)
       {
           return CheckSecurity.DoCheckSecurity(bufferToCheck, nbCharMin, nbCharMax, checkPrintable, false);
       }

       /// <summary>
       /// The result holds an entry for every check run, NoError included, in the order min, max,
       /// XML, printable, so callers must look for non-NoError values rather than for an empty
       /// list; for example "abc" with bounds 5 and 10 gives [MinSizeError, NoError]. An exception
       /// ends the checks early and returns whatever was collected so far.
       /// </summary>
       public static List<ESecurityError> DoCheckSecurity(String bufferToCheck, int nbCharMin, int nbCharMax, bool checkPrintable, bool checkXmlFormat)
       {

           List<ESecurityError> errorList = new List<ESecurityError>();

           try
           {
               errorList.Add(CheckSecurity.IsValidMinSize(bufferToCheck, nbCharMin));
               errorList.Add(CheckSecurity.IsValidMaxSize(bufferToCheck, nbCharMax));

               if (checkXmlFormat)
               {
                   errorList.Add(CheckSecurity.IsValidXmlFormat(bufferToCheck));
               }

               if (checkPrintable)
               {
                   errorList.Add(CheckSecurity.IsPrintable(bufferToCheck));
               }

           }
           catch
           {
           }
           return errorList;
       }

       #endregion

       #region Private function

       //NoError if valid, else ValidFormatError
       private static ESecurityError IsValidXmlFormat(String bufferToCheck)
       {
           // Only spaces and apostrophes are trimmed from either end, so "'<a/>'" passes while a
           // string with leading or trailing tabs or newlines fails.
           Char[] chartToTrim = new char[2] { ' ', '\'' };
           ESecurityError sErrorCode = ESecurityError.NoError;

           if (bufferToCheck == null)
               sErrorCode = ESecurityError.ValidFormatError;

           try
           {
               if (sErrorCode != ESecurityError.ValidFormatError)
               {
                   if (bufferToCheck.Trim(chartToTrim).StartsWith("<") == false ||
                       bufferToCheck.Trim(chartToTrim).EndsWith(">") == false)
                   {
                       sErrorCode = ESecurityError.ValidFormatError;
                   }
               }
           }
           catch (Exception)
           {
               sErrorCode = ESecurityError.ValidFormatError;
           }


           return sErrorCode;
       }

       //NoError if valid, else ValidFormatError or MaxSizeError
       private static ESecurityError IsValidMaxSize(String bufferToCheck, int nbCharMax)
       {
           //Valid format
           ESecurityError sErrorCode = ESecurityError.NoError;

           if (bufferToCheck == null)
           {
               sErrorCode = ESecurityError.ValidFormatError;
           }

           //Valid nb Char
           if (sErrorCode != ESecurityError.ValidFormatError && nbCharMax >= 0)
           {
               // A negative limit disables this bound, and null input reports ValidFormatError
               // instead of a size error.
               if (bufferToCheck.Length > nbCharMax)
               {
                   sErrorCode = ESecurityError.MaxSizeError;
               }
           }
           return sErrorCode;
       }

       //NoError if valid, else ValidFormatError or MinSizeError
       private static ESecurityError IsValidMinSize(String bufferToCheck, int nbCharMin)
       {
           //Valid format
           ESecurityError sErrorCode = ESecurityError.NoError;

           if (bufferToCheck == null)
           {
               sErrorCode = ESecurityError.ValidFormatError;
           }

           //Valid nb Char
           if (sErrorCode != ESecurityError.ValidFormatError && nbCharMin >= 0)
           {
               // Same rule as the maximum: a negative minimum is ignored, and the comparison is
               // strict, so a length equal to the minimum passes.
               if (bufferToCheck.Length < nbCharMin)
               {
                   sErrorCode = ESecurityError.MinSizeError;
               }
           }
           return sErrorCode;
       }

       //NoError if valid else NotPrintableError
       private static ESecurityError IsPrintable(String bufferToCheck)
       {
           //Valid format
           ESecurityError sErrorCode = ESecurityError.NoError;

           if (bufferToCheck != null)
           {
               Char[] charTab = bufferToCheck.ToCharArray();
               // Every character must fall in U+0021 to U+00D1, so a space, tab or newline also
               // fails; the loop does not stop at the first failure, and null or empty input
               // returns NoError.
               Regex reg = new Regex("[\u0021-\u00D1]");

               foreach (Char c in charTab)
               {
                   if (reg.IsMatch(c.ToString()) == false)
                   {
                       sErrorCode = ESecurityError.NotPrintableError;
                   }
               }
           }
           return sErrorCode;
       }

       #endregion

    }
}
