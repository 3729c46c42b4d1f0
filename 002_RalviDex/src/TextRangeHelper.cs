using FastColoredTextBoxNS;

/// <summary>
///     Класс — Сервис предоставления доступа к редактору блоков исходного кода FastColoredTextBox. Запрещает создание
///     экземпляра класса.
/// </summary>
static class TextRangeHelper
{

    #region СТАТИЧЕСКИЕ МЕТОДЫ

    /// <summary>
    ///     Выполняет вычисление диапазона исходного кода, представляющего собой указанный сегмент.
    /// </summary>
    /// 
    /// <param name="textBox">
    ///     Обрабатываемый блок исходного кода.
    /// </param>
    /// 
    /// <param name="place">
    ///     Начальный символ сегмента.
    /// </param>
    /// 
    /// <param name="pattern">
    ///     Строка, описывающая сегмент.
    /// </param>
    /// 
    /// <param name="linesAbove">
    ///     Количество строк над начальным символом, включаемых в диапазон.
    /// </param>
    /// 
    /// <returns>
    ///     Диапазон исходного кода, представляющего обрабатываемый сегмент.
    /// </returns>
    public static Range GetLineRange(FastColoredTextBox textBox, Place place, string pattern, int linesAbove)
    {
        // The start is clamped to the beginning of the text; otherwise it is column 0 of the line
        // linesAbove lines up. For example place on line 10 with linesAbove 3 starts at (0, 7);
        // with linesAbove 12 it starts at the text start.
        Place iLine = place.iLine - linesAbove <= textBox.Range.Start.iLine ? textBox.Range.Start : new Place(0, place.iLine - linesAbove);
        // Looks for the pattern fragment around the place; when found, the range ends where the
        // fragment starts, so the fragment itself is excluded.
        Range fragment = textBox.GetRange(place, place).GetFragment(pattern);
        Place end;

        if (!fragment.IsEmpty)
        {
            end = fragment.Start;
        }
        else
        {
            // With no fragment the range ends exactly at the given place.
            end = place;
        }

        return textBox.GetRange(iLine, end);
    }

    /// <summary>
    ///     Выполняет вычисление исходного кода, представляющего собой указанный сегмент.
    /// </summary>
    /// 
    /// <param name="textBox">
    ///     Обрабатываемый блок исходного кода.
    /// </param>
    /// 
    /// <param name="place">
    ///     Начальный символ сегмента.
    /// </param>
    /// 
    /// <param name="pattern">
    ///     Строка, описывающая сегмент.
    /// </param>
    /// 
    /// <param name="linesAbove">
    ///     Количество строк над начальным символом, включаемых в диапазон.
    /// </param>
    /// 
    /// <returns>
    ///     Исходный код обрабатываемого сегмента.
    /// </returns>
    public static string GetLineText(FastColoredTextBox textBox, Place place, string pattern, int linesAbove)
    {
        return GetLineRange(textBox, place, pattern, linesAbove).Text;
    }

    /// <summary>
    ///     Выполняет вычисление диапазона исходного кода, представляющего собой сегмент, связанный с текущей позицией курсора.
    /// </summary>
    /// 
    /// <param name="textBox">
    ///     Обрабатываемый блок исходного кода.
    /// </param>
    /// 
    /// <param name="pattern">
    ///     Строка, описывающая сегмент.
    /// </param>
    /// 
    /// <param name="linesAbove">
    ///     Количество строк над курсором, включаемых в диапазон.
    /// </param>
    /// 
    /// <returns>
    ///     Диапазон исходного кода, представляющего сегмент, связанный с текущим положением курсора.
    /// </returns>
    public static Range GetSelectionLineRange(FastColoredTextBox textBox, string pattern, int linesAbove)
    {
        // Only the selection start is used; the selection end does not affect the result.
        Place selectionStart = textBox.Selection.Start;
        return GetLineRange(textBox, selectionStart, pattern, linesAbove);
    }

    /// <summary>
    ///     Выполняет вычисление исходного кода, представляющего собой сегмент, связанный с текущей позицией курсора.
    /// </summary>
    /// 
    /// <param name="textBox">
    ///     Обрабатываемый блок исходного кода.
    /// </param>
    /// 
    /// <param name="pattern">
    ///     Строка, описывающая сегмент.
    /// </param>
    /// 
    /// <param name="linesAbove">
    ///     Количество строк над курсором, включаемых в диапазон.
    /// </param>
    /// 
    /// <returns>
    ///     Исходный код обрабатываемого сегмента.
    /// </returns>
    public static string GetSelectionLineText(FastColoredTextBox textBox, string pattern, int linesAbove)
    {
        Place selectionStart = textBox.Selection.Start;
        return GetLineText(textBox, selectionStart, pattern, linesAbove);
    }

    /// <summary>
    ///     Выполняет вычисление диапазона последующих за текущей позицией курсора строк исходного кода, количество которых
    ///     определяется указанным числом.
    /// </summary>
    /// 
    /// <param name="textBox">
    ///     Обрабатываемый блок исходного кода.
    /// </param>
    /// 
    /// <param name="lineCount">
    ///     Количество строк, следующих за текущей.
    /// </param>
    /// 
    /// <returns>
    ///     Исходный код блока строк, следующих за текущей позицией курсора.
    /// </returns>
    public static string GetLinesBelowSelection(FastColoredTextBox textBox, int lineCount)
    {
        Place iLine = textBox.Selection.Start;
        // Clamped to the text end; otherwise ends at column 0 of the line lineCount lines down, so
        // that line is not included. For example start on line 4 with lineCount 2 ends at (0, 6).
        Place iLine2 = iLine.iLine + lineCount >= textBox.Range.End.iLine ? textBox.Range.End : new Place(0, iLine.iLine + lineCount);
        return textBox.GetRange(textBox.Selection.Start, iLine2).Text;
    }

    #endregion

}
