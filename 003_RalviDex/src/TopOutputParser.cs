using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;


/// <summary>
/// Reads activity-monitor text a block at a time; a header line fixes the column boundaries that
/// the following rows are cut by.
/// </summary>
internal class TopOutputParser
{
   private string lastRefresh;

   private readonly bool byDatabase;

   private bool inBlock;

   private List<TopRow> rows;

   private bool firstBlock;

   private int nsEnd;

   private int totalEnd;

   private int readEnd;

   private int writeEnd;

   private readonly Regex nsHeaderRegex = new Regex(@"^\s*(ns)\s+(total)\s+(read)\s+(write)\s+(\d\d\d\d-\d\d-\d\d.+)", RegexOptions.Compiled);

   private readonly Regex dbHeaderRegex = new Regex(@"^\s*(db)\s+(total)\s+(read)\s+(write)\s+(\d\d\d\d-\d\d-\d\d.+)", RegexOptions.Compiled);

   internal TopOutputParser(bool byDatabase)
   {
      this.byDatabase = byDatabase;
      this.rows = new List<TopRow>();
      this.SetLastRefresh(string.Empty);
      this.inBlock = false;
      this.firstBlock = true;
   }

   /// <summary>
   /// Returns true when the line belongs to the table format. The result is filled when a block
   /// ends at a blank line or a new header, and after each row of the first block, so the first
   /// results appear before that block is finished.
   /// </summary>
   internal bool TryParseLine(string line, out List<TopRow> result)
   {
      result = null;

      if (this.TryParseHeader(line))
      {
         if (this.inBlock)
         {
            result = this.rows;
            this.rows = new List<TopRow>();
            this.firstBlock = false;
         }

         this.inBlock = true;
         return true;
      }

      if (line == string.Empty)
      {
         if (this.inBlock)
         {
            result = this.rows;
            this.rows = new List<TopRow>();
            this.firstBlock = false;
         }

         this.inBlock = false;
         return true;
      }

      if (!this.inBlock)
         return false;

      if (!this.TryParseRow(line))
         return false;

      if (this.firstBlock)
         result = this.rows;

      return true;
   }

   internal string LastRefresh()
   {
      return this.lastRefresh;
   }

   private void SetLastRefresh(string value)
   {
      this.lastRefresh = value;
   }

   private bool TryParseHeader(string line)
   {
      Match match = (this.byDatabase ? this.dbHeaderRegex : this.nsHeaderRegex).Match(line);
      if (!match.Success)
         return false;

      // Each value is the index of the last character of a header word. For example "ns" at 2 and
      // 3 gives nsEnd 3; a row's namespace is then characters 0 to 3, its total runs up to
      // totalEnd, and so on.
      this.nsEnd = match.Groups[1].Index + match.Groups[1].Length - 1;
      this.totalEnd = match.Groups[2].Index + match.Groups[2].Length - 1;
      this.readEnd = match.Groups[3].Index + match.Groups[3].Length - 1;
      this.writeEnd = match.Groups[4].Index + match.Groups[4].Length - 1;
      this.SetLastRefresh(match.Groups[5].Value);
      return true;
   }

   private bool TryParseRow(string line)
   {
      // A row shorter than the write column cannot be cut safely and is treated as unparsed
      // output.
      if (line.Length <= this.writeEnd)
         return false;

      string text = line;
      string ns = text.Substring(0, this.nsEnd + 1);
      string total = text.Substring(this.nsEnd + 1, this.totalEnd - this.nsEnd);
      string read = text.Substring(this.totalEnd + 1, this.readEnd - this.totalEnd);
      string write = text.Substring(this.readEnd + 1, this.writeEnd - this.readEnd);
      TopRow ctop = new TopRow(ns.Trim(), total.Trim(), read.Trim(), write.Trim());
      this.rows.Add(ctop);
      return true;
   }
}
