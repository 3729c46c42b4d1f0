/*
 * Keeps an import job and a settings page in step in both directions. PushToView fills the page
 * from the job and then sets which inputs are enabled. Each page change event leads to
 * control_value_changed, which writes the whole page state back into the job and then refreshes
 * the enabled states. The is_pushing_to_view flag is the only state the methods share, and it
 * stops the fill from writing back into the job.
 */
using System;

/// <summary>
/// Presenter.
/// </summary>
internal sealed class SettingsPresenter2 : BindingBase<IImportJob, IPageQueryBase>, IViewPresenter, IHandlePair<IImportJob, IPageQueryBase>
{
    public SettingsPresenter2(IImportJob job, IPageQueryBase page) : base(job, page)
    {
        // The handlers are attached before any PushToView. The SetValue calls in
        // control_preference_object_to_ui also raise these events, so the handlers skip writing
        // the page state back into the job while the view is being filled.
        GetSecond().FirstCheckBinding().AddValueChanged(new ResultHandler3<bool>(first_check_changed));
        GetSecond().SecondCheckBinding().AddValueChanged(new ResultHandler3<bool>(second_check_changed));
        GetSecond().FilePathBinding().AddValueChanged(new ResultHandler3<string>(file_path_changed));
        GetSecond().FolderPathBinding().AddValueChanged(new ResultHandler3<string>(folder_path_changed));
        GetSecond().NameBinding().AddValueChanged(new ResultHandler3<string>(name_changed));
        GetSecond().FormatBinding().AddValueChanged(new ResultHandler3<string>(value => control_value_changed()));
        BindingExtensions3.BindEditor(GetFirst().GetDocument(), GetSecond().OptionCheckBinding());
    }

    /// <summary>
    /// True only while PushToView runs; control_value_changed reads it to ignore events raised by
    /// filling the view.
    /// </summary>
    private bool is_pushing_to_view;

    protected override void PushToView()
    {
        is_pushing_to_view = true;
        try
        {
            control_preference_object_to_ui();
        }
        finally
        {
            is_pushing_to_view = false;
        }
    }

    #region UI >> Object

    private void control_value_changed()
    {
        if (is_pushing_to_view)
        {
            return;
        }
        // The job is updated first so that control_other_ui_setup reads the new import mode.
        control_preference_ui_to_object();
        control_other_ui_setup();
    }

    private void control_preference_ui_to_object()
    {
        // A checked first box maps to File and an unchecked one to Folder; the second box's value
        // is not read here.
        GetFirst().SetIndexOptions(GetSecond().FirstCheckBinding().GetValue() ? ImportMode.File : ImportMode.Folder);
        GetFirst().SetCollationFields(GetSecond().SelectedFiles());
        GetFirst().SetNamespace(GetSecond().FolderPathBinding().GetValue());
        GetFirst().SetOwner(GetSecond().NameBinding().GetValue());
        GetFirst().SetName(GetSecond().FormatBinding().GetValue());
    }

    #endregion

    /// <summary>
    /// UI에서 보여질 방식 외에 기타 UI 설정사항들
    /// </summary>
    private void control_other_ui_setup()
    {
        // Enabled states come from the job, not the page. For example, mode File enables the file
        // path and disables the folder path and name.
        GetSecond().GetState().SetEnabled(GetFirst().IsEditable());
        GetSecond().FilePathBinding().SetEnabled(GetFirst().GetIndexOptions() == ImportMode.File);
        GetSecond().FolderPathBinding().SetEnabled(GetFirst().GetIndexOptions() == ImportMode.Folder);
        GetSecond().NameBinding().SetEnabled(GetFirst().GetIndexOptions() == ImportMode.Folder);
    }

    #region Object >> UI

    /// <summary>
    /// 환경설정 객체로부터 UI를 설정합니다.
    /// </summary>
    private void control_preference_object_to_ui()
    {
        // Any mode other than File or Folder throws, and the finally in PushToView still clears
        // the flag.
        switch (GetFirst().GetIndexOptions())
        {
            case ImportMode.File:
                GetSecond().FirstCheckBinding().SetValue(true);
                break;
            case ImportMode.Folder:
                GetSecond().SecondCheckBinding().SetValue(true);
                break;
            default: throw new ArgumentOutOfRangeException();
        }
        GetSecond().FolderPathBinding().SetValue(GetFirst().GetNamespace());
        GetSecond().NameBinding().SetValue(GetFirst().GetOwner());
        // The format list is filled before its value is set.
        GetSecond().FormatBinding().SetItems(GetFirst().GetNames());
        GetSecond().FormatBinding().SetValue(GetFirst().GetName());
        // Called directly because control_value_changed returns early while the view is being
        // filled.
        control_other_ui_setup();
    }

    #endregion

    /// <summary>
    /// The passed value is unused, because control_value_changed re-reads every binding.
    /// </summary>
    private void first_check_changed(IValueHolder4<bool> value)
    {
        control_value_changed();
    }

    private void second_check_changed(IValueHolder4<bool> value)
    {
        control_value_changed();
    }

    private void file_path_changed(IValueHolder4<string> value)
    {
        control_value_changed();
    }

    private void folder_path_changed(IValueHolder4<string> value)
    {
        control_value_changed();
    }

    private void name_changed(IValueHolder4<string> value)
    {
        control_value_changed();
    }
}
