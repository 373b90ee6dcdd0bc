/*
 * Turns a free-text date expression such as "next monday", "today + 3 days", "last day of next
 * month" or an m/d/yyyy literal into a DateTime. tokenize splits the text with one alternation
 * regex into lowercased tokens, drops whitespace and relabels some relation words as boundaries.
 * Parse then consumes that list from the front, starting from DateTime.Today; each token or token
 * group either replaces the running result or shifts it. The process* helpers share the same
 * mutable list: they pop what they use and push tokens back with unpop, so each later step sees
 * only what is left. Any unexpected token ends parsing with the exception built by error.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using bravator.Helpers;

namespace bravator
{
    public class DateExpressionParser
    {
        /// <summary>
        /// The first group that matches at a position wins, so alternation order decides the token
        /// type: a '+' or '-' lexes as Operator before Integer is tried, and "last" lexes as
        /// Relation before Boundary. There are no word boundaries, so "fridays" lexes as WeekDay
        /// "friday" followed by Identifier "s". Symbol catches any single leftover character, so
        /// every character lands in some token.
        /// </summary>
        private static Regex tokenRegex = new Regex(@"
                (?<DateLiteral>(\d{1,2})[/-](\d{1,2})[/-](\d{4}))|              # 01/01/2000 or 01-01-2000
                (?<Today>now|today|date)|                                       # today|now|date 
                (?<Operator>[\-\+]|plus|minus)|                                 # + - 
                (?<Integer>[+-]?\d+)|                                           # 1 
                (?<Unit>day[s]?|week[s]?|month[s]?|year[s]?)|                   # day|days|week|weeks|month|months|year|years
                (?<MonthName>jan(uary)?|feb(ruary)?|mar(ch)?|apr(il)?|may|jun[e]?|jul[y]?|aug(ust)?|sep(tember)?|oct(ober)?|nov(ember)?|dec(ember)?)| # jan|feb|mar|apr|may|jun|jul|aug|sep|oct|nov|dec
                (?<WeekDay>sun(day)?|mon(day)?|tue(sday)?|wed(nesday)?|thu(rsday)?|fri(day)?|sat(urday)?)| # sun|mon|tue|wed|thu|fri|sat
                (?<Relation>last|next|this)|                                    # last|next|this
                (?<Boundary>first|last)|                                        # first|last
                (?<Identifier>[a-zA-Z$_]+[a-zA-Z0-9$_]*)|                       # IDENTIFIER
                (?<Whitespace>[\s\t])|                                          # whitespace
                (?<Symbol>[\s\S])",
                RegexOptions.IgnoreCase | RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace);

        /// <summary>
        /// One lexed unit. Type is mutable so tokenize can relabel it, Value is always stored
        /// lowercased, and Position is the match index in the input, which error reports. Invalid
        /// is the sentinel peek returns past the end of the list.
        /// </summary>
        private class Token
        {
            public TokenType Type;
            public string Value;
            public int Position;
            public static Token Invalid = new Token(TokenType.INVALID, "", -1);

            public Token(TokenType Type, string Value, int StartPosition)
            {
                this.Type = Type;
                this.Value = Value.ToLower();
                this.Position = StartPosition;
            }

            public override string ToString()
            {
                return string.Format("{0}:'{1}' ({2})", this.Position, this.Value, this.Type);
            }
        }

        /// <summary>
        /// The running result starts at today. Today, DateLiteral, a bare weekday or a month name
        /// replace it, while operators and integers move it from its current value. first is true
        /// only for the first token, the only place a Relation or Boundary phrase is allowed.
        /// Example: "today + 2 weeks" sets today, then the Operator case hands "+" to
        /// processOperator, which consumes "2" and "weeks" and adds 14 days.
        /// </summary>
        public static DateTime Parse(string value)
        {
            var tokens = tokenize(value);
            var result = DateTime.Today;

            bool first = true;
            while (tokens.Count > 0)
            {
                var token = pop(tokens);
                switch (token.Type)
                {
                    case TokenType.Today:
                        result = DateTime.Today;
                        break;
                    case TokenType.Weekday:
                        result = processWeekday(result, token, tokens);
                        break;
                    case TokenType.DateLiteral:
                        result = parseDateLiteral(token.Value);
                        break;
                    case TokenType.Integer:
                        // A leading integer must carry an explicit '+' or it is rejected.
                        // Elsewhere a bare integer acts as an implied addition: "monday 3 days"
                        // pushes the unsigned "3" back, builds a "+" operator and lets
                        // processOperator add three days.
                        var sign = Math.Sign(int.Parse(token.Value));
                        var unsigned = Math.Abs(int.Parse(token.Value));
                        if (first)
                        {
                            if (sign >= 0 && token.Value[0] != '+')
                                error(token);
                            unpop(tokens, new Token(TokenType.Integer, unsigned.ToString(), token.Position));
                            var op = new Token(TokenType.Operator, (sign < 0) ? "-" : "+", token.Position);
                            result = processOperator(result, op, tokens);
                        }
                        else
                        {
                            unpop(tokens, new Token(TokenType.Integer, unsigned.ToString(), token.Position));
                            var op = new Token(TokenType.Operator, (sign < 0) ? "-" : "+", token.Position);
                            result = processOperator(result, op, tokens);
                        }
                        break;
                    case TokenType.Operator:
                        result = processOperator(result, token, tokens);
                        break;
                    case TokenType.MonthName:
                        result = processLongDate(result, token, tokens);
                        break;
                    case TokenType.Relation:
                        if (!first)
                            error(token);
                        result = processRelation(result, token, tokens);
                        break;
                    case TokenType.Boundary:
                        if (!first)
                            error(token);
                        result = processBoundary(result, token, tokens);
                        break;
                    default:
                        error(token);
                        break;
                }
                first = false;
            }

            return result;
        }

        /// <summary>
        /// Returns Token.Invalid instead of throwing when lookahead is past the end, so callers can
        /// test the type of a token that may not exist.
        /// </summary>
        private static Token peek(IList<Token> tokens)
        {
            return peek(tokens, 0);
        }
        private static Token peek(IList<Token> tokens, int lookahead)
        {
            if (lookahead >= tokens.Count)
                return Token.Invalid;
            return tokens[lookahead];
        }

        /// <summary>
        /// Puts a token back at the front, so the next pop or peek sees it first.
        /// </summary>
        private static void unpop(IList<Token> tokens, Token token)
        {
            tokens.Insert(0, token);
        }

        /// <summary>
        /// Removes and returns the front token; the list must not be empty, because indexing an
        /// empty list throws.
        /// </summary>
        private static Token pop(IList<Token> tokens)
        {
            var token = tokens[0];
            tokens.RemoveAt(0);
            return token;
        }

        /// <summary>
        /// A bare month name is accepted only as the last token or when an operator follows. So
        /// "april + 2 days" yields the 1st of April of this year plus two days, while "april 5" is
        /// rejected.
        /// </summary>
        private static DateTime processLongDate(DateTime result, Token token, List<Token> tokens)
        {
            if (tokens.Count == 0 || tokens[0].Type == TokenType.Operator)
                return processMonthName(result, token, tokens);
            else
                error(token);

            return result;
        }

        /// <summary>
        /// Handles "first|last day of &lt;where&gt;". The unit must be exactly "day" and the next
        /// word "of". &lt;where&gt; both positions result and chooses the period (set, default
        /// month) the boundary applies to. A relation phrase such as "next week" moves result and
        /// takes its unit as the period, a month name jumps to that month's 1st, and a bare unit
        /// such as "year" keeps result and names the period.
        /// </summary>
        private static DateTime processBoundary(DateTime result, Token token, List<Token> tokens)
        {
            var unit = pop(tokens);
            if (unit.Type != TokenType.Unit || unit.Value != "day")
                error(unit);

            var of = pop(tokens);
            if (of.Type != TokenType.Identifier || of.Value != "of")
                error(of);

            var where = pop(tokens);
            var set = "month";

            if (where.Type == TokenType.Relation)
            {
                // The unit word is read before processRelation pops it, so set names the period
                // the relation refers to.
                set = tokens[0].Value;
                result = processRelation(result, where, tokens);
            }
            else if (where.Type == TokenType.MonthName)
            {
                result = processMonthName(result, where, tokens);
            }
            else if (where.Type == TokenType.Unit)
            {
                set = where.Value;
            }
            else
            {
                throw new Exception(string.Format(L.__("UNEXPECTED_TOKEN"), token.Value));
            }

            // Example: "last day of next month" first moves result to the 1st of next month, then
            // the month branch uses DaysInMonth to reach that month's final day. "first day of
            // year" gives 1 January of result's year.
            switch (token.Value)
            {
                case "first":
                    if (set == "week")
                        return getStartOfWeek(result);
                    if (set == "year")
                        return new DateTime(result.Year, 1, 1);
                    result = new DateTime(result.Year, result.Month, 1);
                    break;
                case "last":
                    // Weeks run Sunday to Saturday here, so the last day is six days after
                    // getStartOfWeek.
                    if (set == "week") {
                        DateTime s = getStartOfWeek(result);
                        DateTime e = s.AddDays(6);
                        return e.Date;
                    }                        
                    if (set == "year")
                        return new DateTime(result.Year + 1, 1, 1).AddDays(-1);
                    result = new DateTime(result.Year, result.Month, DateTime.DaysInMonth(result.Year, result.Month));
                    break;
                default:
                    error(token);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Steps back to the Sunday of date's week, because DayOfWeek counts Sunday as 0, and drops
        /// the time part.
        /// </summary>
        private static DateTime getStartOfWeek(DateTime date)
        {
            var dayOfWeek = (int)date.DayOfWeek;
            if (dayOfWeek < 0) dayOfWeek += 7;
            return date.AddDays(-dayOfWeek).Date;
        }

        /// <summary>
        /// Pops the word following this/next/last and dispatches on the relation; the popped token
        /// is passed on so each handler can decide by its type.
        /// </summary>
        private static DateTime processRelation(DateTime current, Token token, List<Token> tokens)
        {
            var next = pop(tokens);
            switch (token.Value)
            {
                case "this":
                    current = processThis(current, next, tokens);
                    break;
                case "next":
                    current = processNext(current, next, tokens);
                    break;
                case "last":
                    current = processLast(current, next, tokens);
                    break;
                default:
                    error(token);
                    break;
            }

            return current;
        }

        private static DateTime processLast(DateTime current, Token next, List<Token> tokens)
        {
            if (next.Type == TokenType.Weekday)
            {
                return processLastWeekday(current, next, tokens);
            }
            if (next.Type == TokenType.Unit)
            {
                return processLastUnit(current, next, tokens);
            }
            if (next.Type == TokenType.MonthName)
            {
                return processLastMonthByName(current, next, tokens);
            }
            error(next);
            return current;
        }

        /// <summary>
        /// Ignores current and compares against today. The 1st of the named month this year is
        /// returned only if it is strictly before today; otherwise the same month a year earlier is
        /// returned. On 1 May, "last may" gives May of the previous year, because the two dates are
        /// equal.
        /// </summary>
        private static DateTime processLastMonthByName(DateTime current, Token next, List<Token> tokens)
        {
            DateTime referenceDate = DateTime.Today;
            int month = getMonthFromMonthName(next.Value);
            if (month == -1) error(next);
            DateTime d = new DateTime(referenceDate.Year, month, 1);
            if (d < referenceDate) return d;
            return d.AddYears(-1);
        }

        /// <summary>
        /// Matches by three-letter prefix, so "sep" and "september" both map to 9. Returns the
        /// 1-based month number, or -1 when nothing matches.
        /// </summary>
        private static int getMonthFromMonthName(string monthName)
        {
            for (int i = 0; i < DateExpressionParser.monthNames.Length; i++)
            {
                if (monthName.StartsWith(DateExpressionParser.monthNames[i], StringComparison.InvariantCultureIgnoreCase))
                    return i+1;
            }
            return -1;
        }

        /// <summary>
        /// Snaps current to the start of the unit with processThis, then steps back one unit,
        /// giving the start of the previous period. On the 20th, "last month" becomes the 1st of
        /// this month and then the 1st of the previous month. Only the first letter is checked, so
        /// any unit not starting with d, m or y is treated as weeks and becomes a -7 day span.
        /// </summary>
        private static DateTime processLastUnit(DateTime current, Token next, List<Token> tokens)
        {
            current = processThis(current, next, tokens);

            switch (next.Value[0])
            {
                case 'd': //days
                    return current.AddDays(-1);
                case 'm': //months
                    return current.AddMonths(-1);
                case 'y': //years
                    return current.AddYears(-1);
                default: //weeks
                    return current.Add(processTimeSpan(current, -1, next));
            }
        }

        /// <summary>
        /// Picks the named weekday earlier in current's week, or from the week before if it is not
        /// earlier. With current a Wednesday (3): "last monday" (1) is this week's Monday, while
        /// "last friday" (5) and "last wednesday" (3) take the else branch, giving sunday - 2 and
        /// sunday - 4.
        /// </summary>
        private static DateTime processLastWeekday(DateTime current, Token next, List<Token> tokens)
        {
            var sunday = current.AddDays(-(int)current.DayOfWeek);
            var lastDay = (int)current.DayOfWeek;

            var token = getDayOfWeek(next.Value);

            if (token < lastDay)
                return sunday.AddDays(token);
            else
                return sunday.AddDays((-7) + (token));
        }

        /// <summary>
        /// Snaps current back to the start of the named unit; "day" leaves it unchanged, and a
        /// month name is handed to processMonthName.
        /// </summary>
        private static DateTime processThis(DateTime current, Token next, List<Token> tokens)
        {
            if (next.Type == TokenType.MonthName)
                return processMonthName(current, next, tokens);

            switch (next.Value)
            {
                case "day":
                case "days":
                    break;
                case "week":
                case "weeks":
                    // Sunday is day 0, so subtracting DayOfWeek lands on this week's Sunday.
                    current = current.AddDays(-(int)current.DayOfWeek);
                    break;
                case "month":
                case "months":
                    // Subtracting Day lands on the last day of the previous month; adding one
                    // gives the 1st of this month.
                    var firstDayOfCurrentMonth = current.AddDays(-current.Day);
                    current = firstDayOfCurrentMonth.AddDays(1);
                    break;
                case "year":
                case "years":
                    // The same idea with DayOfYear: one step back lands on the last day of the
                    // previous year, and adding one gives 1 January.
                    current = current.AddDays(-current.DayOfYear).AddDays(1);
                    break;
                default:
                    error(next);
                    break;
            }

            return current;
        }

        /// <summary>
        /// Always uses today's calendar year, whatever current holds, so "first day of march"
        /// refers to this year's March.
        /// </summary>
        private static DateTime processMonthName(DateTime current, Token next, List<Token> tokens)
        {
            DateTime referenceDate = DateTime.Today;
            int month = getMonthFromMonthName(next.Value);
            if (month == -1) error(next);
            return new DateTime(referenceDate.Year, month, 1);
        }

        private static DateTime processNext(DateTime current, Token next, List<Token> tokens)
        {
            if (next.Type == TokenType.Weekday)
            {
                return processNextWeekday(current, next, tokens);
            }
            if (next.Type == TokenType.Unit)
            {
                return processNextUnit(current, next, tokens);
            }
            if (next.Type == TokenType.MonthName)
            {
                return processNextMonthByName(current, next, tokens);
            }
            error(next);
            return current;
        }

        /// <summary>
        /// Mirror of processLastMonthByName: returns the 1st of the named month this year if it is
        /// strictly after today, otherwise the same month next year.
        /// </summary>
        private static DateTime processNextMonthByName(DateTime current, Token next, List<Token> tokens)
        {
            DateTime referenceDate = DateTime.Today;
            int month = getMonthFromMonthName(next.Value);
            if (month == -1) error(next);
            DateTime d = new DateTime(referenceDate.Year, month, 1);
            if (d > referenceDate) return d;
            return d.AddYears(1);
        }

        /// <summary>
        /// Gives the start of the next period: "next week" snaps to this Sunday and adds seven
        /// days, and "next year" gives 1 January of the following year.
        /// </summary>
        private static DateTime processNextUnit(DateTime current, Token next, List<Token> tokens)
        {
            current = processThis(current, next, tokens);

            switch (next.Value[0])
            {
                case 'd': //days
                    return current.AddDays(1);
                case 'm': //months
                    return current.AddMonths(1);
                case 'y': //years
                    return current.AddYears(1);
                default: //weeks
                    return current.Add(processTimeSpan(current, 1, next));
            }
        }

        /// <summary>
        /// With current a Wednesday (3): "next friday" (5) is later this week, at sunday + 5. "next
        /// monday" (1) and "next wednesday" (3) move to the following week, at sunday + 8 and
        /// sunday + 10.
        /// </summary>
        private static DateTime processNextWeekday(DateTime current, Token next, List<Token> tokens)
        {
            var sunday = current.AddDays(-(int)current.DayOfWeek);
            var lastDay = (int)current.DayOfWeek;
            var token = getDayOfWeek(next.Value);

            if (token > lastDay)
                return sunday.AddDays(token);
            else
                return sunday.AddDays(7 + (token));
        }

        /// <summary>
        /// A bare weekday picks that day in the Sunday-to-Saturday week containing current, which
        /// may fall before or after it.
        /// </summary>
        private static DateTime processWeekday(DateTime current, Token token, List<Token> tokens)
        {
            var sunday = current.AddDays(-(int)current.DayOfWeek);
            var weekday = getDayOfWeek(token.Value);
            if (weekday != -1)
                return sunday.AddDays(weekday);

            error(token);
            return current;
        }

        /// <summary>
        /// Compares the first three letters against weekdays, whose index equals the DayOfWeek
        /// number. Weekday tokens are always at least three letters long, because of the lexer's
        /// pattern.
        /// </summary>
        private static int getDayOfWeek(string tokenValue)
        {
            tokenValue = tokenValue.Substring(0, 3);
            for (int i = 0; i < weekdays.Length; i++)
            {
                if (tokenValue.StartsWith(weekdays[i], StringComparison.InvariantCultureIgnoreCase))
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// Consumes the count that must follow the operator and, when a unit follows, the unit as
        /// well. Units are told apart by first letter. Weeks become count * 7 days, and months and
        /// years use calendar arithmetic, so "- 1 month" from the 31st clamps to the previous
        /// month's last day when that month is shorter.
        /// </summary>
        private static DateTime processOperator(DateTime current, Token token, List<Token> tokens)
        {
            var count = tokens[0];
            tokens.RemoveAt(0);
            if (count.Type != TokenType.Integer)
                error(count);

            var countInt = int.Parse(count.Value);
            // tokenize has already turned "plus" and "minus" into "+" and "-", so any value other
            // than "+" means subtraction.
            var sign = (token.Value == "+") ? +1 : -1;

            var next = peek(tokens);
            if (next.Type == TokenType.Unit)
            {
                switch (next.Value[0])
                {
                    case 'x':
                        break;
                    case 'm': //months
                        pop(tokens);
                        return current.AddMonths(countInt * sign);
                    case 'd': //days
                        pop(tokens);
                        return current.AddDays(countInt * sign);
                    case 'w': //weeks
                        pop(tokens);
                        return current.AddDays(countInt * sign * 7);
                    case 'y': //years
                        pop(tokens);
                        return current.AddYears(countInt * sign);
                }
            }

            // Reached when no unit follows. processTimeSpan then consumes the next token and
            // throws if there is none or it is not a unit.
            var timespan = processTimeSpan(current, countInt, tokens);

            switch (token.Value)
            {
                case "+":
                case "plus":
                    return current.Add(timespan);
                case "-":
                case "minus":
                    return current.Subtract(timespan);
                default:
                    error(token);
                    break;
            }

            return current;
        }

        /// <summary>
        /// Removes the unit token from the front before converting it.
        /// </summary>
        private static TimeSpan processTimeSpan(DateTime current, int count, List<Token> tokens)
        {
            var unit = tokens[0];
            tokens.RemoveAt(0);
            return processTimeSpan(current, count, unit);
        }

        /// <summary>
        /// Converts count units into a span measured from current, so month and year spans follow
        /// the calendar. From the 31st of a month followed by a 30-day month, one month is a 30-day
        /// span, because AddMonths clamps to the 30th. Only exact singular or plural unit words are
        /// accepted.
        /// </summary>
        private static TimeSpan processTimeSpan(DateTime current, int count, Token next) {

            if (next.Type != TokenType.Unit)
                throw new Exception(string.Format(L.__("EXPECTED_TIME_UNIT_INSTEAD_GOT"), next.Value));

            switch (next.Value)
            {
                case "day":
                case "days":
                    return TimeSpan.FromDays(count);

                case "week":
                case "weeks":
                    return TimeSpan.FromDays(count * 7);

                case "month":
                case "months":
                    var future = current.AddMonths(count);
                    return future.Subtract(current);

                case "year":
                case "years":
                    var nextYear = current.AddYears(count);
                    return nextYear.Subtract(current);

                default:
                    error(next);
                    break;
            }

            return TimeSpan.FromSeconds(0);
        }

        /// <summary>
        /// Reads the literal as month/day/year, so 3/4/yyyy means the 4th of March; either
        /// separator may appear in each position. A month or day out of range makes the DateTime
        /// constructor throw.
        /// </summary>
        private static DateTime parseDateLiteral(string value)
        {
            Regex r = new Regex(@"^(\d{1,2})[/-](\d{1,2})[/-](\d{4})$",
                                RegexOptions.Singleline
                                );
            MatchCollection mc = r.Matches(value);

            var matched = mc[0];
            var month = int.Parse(matched.Groups[1].Value);
            var day = int.Parse(matched.Groups[2].Value);
            var year = int.Parse(matched.Groups[3].Value);

            return new DateTime(year, month, day);
        }

        /// <summary>
        /// Always throws, formatting the UNEXPECTED_AT_POSITION text with the token's value and
        /// input position; code after a call to it is never reached.
        /// </summary>
        private static void error(Token err)
        {
            throw new Exception(string.Format(L.__("UNEXPECTED_AT_POSITION"), err.Value, err.Position));
        }

        /// <summary>
        /// Lowercases each match and normalizes "plus" and "minus" to "+" and "-", so later code
        /// compares against one spelling.
        /// </summary>
        private static List<Token> tokenize(string data)
        {
            var tokens = new List<Token>();

            var matches = tokenRegex.Matches(data);
            for (var i = 0; i < matches.Count; i++)
            {
                var match = matches[i];
                var name = getGroupName(tokenRegex, match);

                // Whitespace matches are dropped, so the list holds only meaningful tokens.
                if (string.Equals(name, "Whitespace", StringComparison.InvariantCultureIgnoreCase)) continue;

                var value = match.Value.ToLower();
                
                if (value == "plus") value = "+";
                if (value == "minus") value = "-";

                // Regex group names map onto TokenType members by case-insensitive name, which is
                // how the WeekDay group becomes Weekday.
                var type = (TokenType)Enum.Parse(typeof(TokenType), name, true);
                var token = new Token(type, value, match.Index);
                tokens.Add(token);
            }

            // "last" or "next" followed by a unit and "of" is relabelled as Boundary, because the
            // regex always lexes "last" as Relation. The i < Count - 2 check keeps i + 2 in range.
            for (int i = 0; i < tokens.Count; i++)
            {
                var current = tokens[i];
                if (current.Type == TokenType.Relation && current.Value != "this" && i < tokens.Count - 2)
                {
                    if (tokens[i + 1].Type == TokenType.Unit && tokens[i + 2].Value == "of")
                    {
                        current.Type = TokenType.Boundary;
                    }
                }
            }

            return tokens;
        }

        /// <summary>
        /// With ExplicitCapture only named groups capture, so the groups after index 0 are the
        /// named alternatives; the first successful one names the token type.
        /// </summary>
        private static string getGroupName(Regex regex, Match match)
        {
            GroupCollection groups = match.Groups;
            for (int i = 1; i < groups.Count; i++)
            {
                if (groups[i].Success)
                    return regex.GroupNameFromNumber(i);
            }
            return "Symbol";
        }

        /// <summary>
        /// Member names must match the regex group names, ignoring case, because tokenize converts
        /// with Enum.Parse.
        /// </summary>
        private enum TokenType
        {
            INVALID = 0,
            DateLiteral,
            Operator,
            Integer,
            Today,
            Weekday,
            MonthName,
            Identifier,
            Unit,
            Boundary,
            Relation,
            Whitespace,
            Symbol,
        }

        /// <summary>
        /// Ordered so that the index equals the DayOfWeek value, with Sunday = 0.
        /// </summary>
        private static string[] weekdays = new[] { "sun", "mon", "tue", "wed", "thu", "fri", "sat" };
        /// <summary>
        /// Ordered so that index + 1 is the month number.
        /// </summary>
        private static string[] monthNames = new[] { "jan", "feb", "mar", "apr", "may", "jun", "jul", "aug", "sep", "oct", "nov", "dec" };
    }
}
