// Kept out of the build: first-commit lines 87-88, 93, 96-97, 104, 107-108 and 118 of UCOperation.cs (the constructor: the combo boxes these lines fill are created by no layout; the lists themselves are back in place; see README).
            // Day options start at 0, so "0天" is a selectable value; LoadData defaults an empty
            // setting to "1".
            cboAutoHandleDays.Source = lstDay;
            // Keys are minutes as strings; LoadData assigns the stored setting straight to
            // SelectedValue, so a stored value outside 5/10/15/20/30/60 matches no entry.
            cboPeriodOptions.Source = lstPeriodOptions;
            // Keys are whole hours 1..9 as strings, matched against the stored SYS_INTERVAL value
            // in LoadData.
            cboInterval.Source = lstIntetvalTime;
