internal sealed partial class SettingsPanel : PlaceholderPanel, ButtonPanelBase
{
    /// <summary>
    /// Each field is assigned only by the constructor that takes a DialogContext. After the
    /// parameterless constructor, every getter below returns null.
    /// </summary>
    private readonly IFieldList codingConvertField;
    private readonly IFieldList columnFormatField;
    private readonly CheckBinding usingCheckDuplicateField;
    private readonly IFieldList okErrorField;
    private readonly CheckBinding deleteBeforeImportField;
    private readonly IFieldList appendModeField;
    private readonly IFieldList delimiterField;
    private readonly CheckBinding isFirstLineHeaderField;
    private readonly CheckBinding isFirstColumnIdField;

    /// <summary>
    /// 인코딩 변환
    /// </summary>
    public IFieldList GetFieldName()
    {
        // The getter names do not match what they return. This one returns the encoding-conversion
        // combo, so callers must go by the summary and not the name.
        return codingConvertField;
    }

    /// <summary>
    /// 행 수식
    /// </summary>
    public IFieldList GetFieldType()
    {
        return columnFormatField;
    }

    /// <summary>
    /// 문서 Id 정련법 사용(비필수)
    /// </summary>
    public CheckBinding GetFieldLength()
    {
        // Returns the binding for the document-id checkbox, not a length.
        return usingCheckDuplicateField;
    }

    /// <summary>
    /// 형식 오류 처리
    /// </summary>
    public IFieldList GetFieldDefault()
    {
        return okErrorField;
    }

    /// <summary>
    /// 전부 삭제 후 덧씨우기(비필수)
    /// </summary>
    public CheckBinding GetFieldNullable()
    {
        // Returns the delete-before-import checkbox binding, not a nullability flag.
        return deleteBeforeImportField;
    }

    /// <summary>
    /// 가져오기 방식
    /// </summary>
    public IFieldList GetFieldKey()
    {
        return appendModeField;
    }

    /// <summary>
    /// 열 구분자
    /// </summary>
    public IFieldList GetFieldExtra()
    {
        return delimiterField;
    }

    /// <summary>
    /// 첫 번째 행이 열 이름을 구분하는 표 머리글입니다.(비필수)
    /// </summary>
    public CheckBinding GetFieldComment()
    {
        return isFirstLineHeaderField;
    }

    /// <summary>
    /// 첫 번째 열을 문서 Id 힌트로 사용
    /// </summary>
    public CheckBinding GetFieldCollation()
    {
        return isFirstColumnIdField;
    }
}
