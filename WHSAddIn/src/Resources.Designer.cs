using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;

namespace WHSAddIn
{
	[DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
	internal class Resources
	{
		private static ResourceManager resourceMan;
		private static CultureInfo resourceCulture;

		internal Resources()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(Resources.resourceMan, null))
				{
					Resources.resourceMan = new ResourceManager("WHSAddIn.Resources", typeof(Resources).Assembly);
				}
				return Resources.resourceMan;
			}
		}
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return Resources.resourceCulture;
			}
			set
			{
				Resources.resourceCulture = value;
			}
		}

		internal static Bitmap caution
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("caution", Resources.resourceCulture);
			}
		}

		internal static Bitmap dot
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("dot", Resources.resourceCulture);
			}
		}

		internal static Bitmap download
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("download", Resources.resourceCulture);
			}
		}

		internal static Bitmap icimage
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("icimage", Resources.resourceCulture);
			}
		}

		internal static Bitmap icon
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("icon", Resources.resourceCulture);
			}
		}

		internal static Bitmap logs
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("logs", Resources.resourceCulture);
			}
		}

		internal static Bitmap more
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("more", Resources.resourceCulture);
			}
		}

		internal static Bitmap pause
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("pause", Resources.resourceCulture);
			}
		}

		internal static Bitmap resume
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("resume", Resources.resourceCulture);
			}
		}

		internal static Bitmap runcheck
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("runcheck", Resources.resourceCulture);
			}
		}

		internal static Bitmap running
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("running", Resources.resourceCulture);
			}
		}

		internal static Bitmap search
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("search", Resources.resourceCulture);
			}
		}

		internal static string set_checkForNewVersion
		{
			get
			{
				return Resources.ResourceManager.GetString("set_checkForNewVersion", Resources.resourceCulture);
			}
		}

		internal static string set_set_new_changed_files
		{
			get
			{
				return Resources.ResourceManager.GetString("set_set_new_changed_files", Resources.resourceCulture);
			}
		}

		internal static Bitmap stopped
		{
			get
			{
				return (Bitmap)Resources.ResourceManager.GetObject("stopped", Resources.resourceCulture);
			}
		}

		internal static string str_about
		{
			get
			{
				return Resources.ResourceManager.GetString("str_about", Resources.resourceCulture);
			}
		}

		internal static string str_above_normal
		{
			get
			{
				return Resources.ResourceManager.GetString("str_above_normal", Resources.resourceCulture);
			}
		}

		internal static string str_activateLicence
		{
			get
			{
				return Resources.ResourceManager.GetString("str_activateLicence", Resources.resourceCulture);
			}
		}

		internal static string str_active
		{
			get
			{
				return Resources.ResourceManager.GetString("str_active", Resources.resourceCulture);
			}
		}

		internal static string str_add
		{
			get
			{
				return Resources.ResourceManager.GetString("str_add", Resources.resourceCulture);
			}
		}

		internal static string str_back
		{
			get
			{
				return Resources.ResourceManager.GetString("str_back", Resources.resourceCulture);
			}
		}

		internal static string str_below_normal
		{
			get
			{
				return Resources.ResourceManager.GetString("str_below_normal", Resources.resourceCulture);
			}
		}

		internal static string str_browse
		{
			get
			{
				return Resources.ResourceManager.GetString("str_browse", Resources.resourceCulture);
			}
		}

		internal static string str_common_tasks
		{
			get
			{
				return Resources.ResourceManager.GetString("str_common_tasks", Resources.resourceCulture);
			}
		}

		internal static string str_compare
		{
			get
			{
				return Resources.ResourceManager.GetString("str_compare", Resources.resourceCulture);
			}
		}

		internal static string str_compareHash
		{
			get
			{
				return Resources.ResourceManager.GetString("str_compareHash", Resources.resourceCulture);
			}
		}

		internal static string str_compareHashViaScan
		{
			get
			{
				return Resources.ResourceManager.GetString("str_compareHashViaScan", Resources.resourceCulture);
			}
		}

		internal static string str_completed
		{
			get
			{
				return Resources.ResourceManager.GetString("str_completed", Resources.resourceCulture);
			}
		}

		internal static string str_copy_clipboard
		{
			get
			{
				return Resources.ResourceManager.GetString("str_copy_clipboard", Resources.resourceCulture);
			}
		}

		internal static string str_copy_diag_logs
		{
			get
			{
				return Resources.ResourceManager.GetString("str_copy_diag_logs", Resources.resourceCulture);
			}
		}

		internal static string str_copyright
		{
			get
			{
				return Resources.ResourceManager.GetString("str_copyright", Resources.resourceCulture);
			}
		}

		internal static string str_cpu_usage
		{
			get
			{
				return Resources.ResourceManager.GetString("str_cpu_usage", Resources.resourceCulture);
			}
		}

		internal static string str_daily_at
		{
			get
			{
				return Resources.ResourceManager.GetString("str_daily_at", Resources.resourceCulture);
			}
		}

		internal static string str_date
		{
			get
			{
				return Resources.ResourceManager.GetString("str_date", Resources.resourceCulture);
			}
		}

		internal static string str_delete
		{
			get
			{
				return Resources.ResourceManager.GetString("str_delete", Resources.resourceCulture);
			}
		}

		internal static string str_disable
		{
			get
			{
				return Resources.ResourceManager.GetString("str_disable", Resources.resourceCulture);
			}
		}

		internal static string str_disable_diag
		{
			get
			{
				return Resources.ResourceManager.GetString("str_disable_diag", Resources.resourceCulture);
			}
		}

		internal static string str_download
		{
			get
			{
				return Resources.ResourceManager.GetString("str_download", Resources.resourceCulture);
			}
		}

		internal static string str_download_client
		{
			get
			{
				return Resources.ResourceManager.GetString("str_download_client", Resources.resourceCulture);
			}
		}

		internal static string str_email
		{
			get
			{
				return Resources.ResourceManager.GetString("str_email", Resources.resourceCulture);
			}
		}

		internal static string str_enable
		{
			get
			{
				return Resources.ResourceManager.GetString("str_enable", Resources.resourceCulture);
			}
		}

		internal static string str_enable_diag
		{
			get
			{
				return Resources.ResourceManager.GetString("str_enable_diag", Resources.resourceCulture);
			}
		}

		internal static string str_error
		{
			get
			{
				return Resources.ResourceManager.GetString("str_error", Resources.resourceCulture);
			}
		}

		internal static string str_exit
		{
			get
			{
				return Resources.ResourceManager.GetString("str_exit", Resources.resourceCulture);
			}
		}

		internal static string str_expiredTrial
		{
			get
			{
				return Resources.ResourceManager.GetString("str_expiredTrial", Resources.resourceCulture);
			}
		}

		internal static string str_fail
		{
			get
			{
				return Resources.ResourceManager.GetString("str_fail", Resources.resourceCulture);
			}
		}

		internal static string str_fileMissing
		{
			get
			{
				return Resources.ResourceManager.GetString("str_fileMissing", Resources.resourceCulture);
			}
		}

		internal static string str_filename
		{
			get
			{
				return Resources.ResourceManager.GetString("str_filename", Resources.resourceCulture);
			}
		}

		internal static string str_fileNoLongerExists
		{
			get
			{
				return Resources.ResourceManager.GetString("str_fileNoLongerExists", Resources.resourceCulture);
			}
		}

		internal static string str_files
		{
			get
			{
				return Resources.ResourceManager.GetString("str_files", Resources.resourceCulture);
			}
		}

		internal static string str_filesize
		{
			get
			{
				return Resources.ResourceManager.GetString("str_filesize", Resources.resourceCulture);
			}
		}

		internal static string str_filesProcessed
		{
			get
			{
				return Resources.ResourceManager.GetString("str_filesProcessed", Resources.resourceCulture);
			}
		}

		internal static string str_filesQueued
		{
			get
			{
				return Resources.ResourceManager.GetString("str_filesQueued", Resources.resourceCulture);
			}
		}

		internal static string str_folders
		{
			get
			{
				return Resources.ResourceManager.GetString("str_folders", Resources.resourceCulture);
			}
		}

		internal static string str_format_bytes
		{
			get
			{
				return Resources.ResourceManager.GetString("str_format_bytes", Resources.resourceCulture);
			}
		}

		internal static string str_format_gb
		{
			get
			{
				return Resources.ResourceManager.GetString("str_format_gb", Resources.resourceCulture);
			}
		}

		internal static string str_format_kb
		{
			get
			{
				return Resources.ResourceManager.GetString("str_format_kb", Resources.resourceCulture);
			}
		}

		internal static string str_format_mb
		{
			get
			{
				return Resources.ResourceManager.GetString("str_format_mb", Resources.resourceCulture);
			}
		}

		internal static string str_format_tb
		{
			get
			{
				return Resources.ResourceManager.GetString("str_format_tb", Resources.resourceCulture);
			}
		}

		internal static string str_hdd_access
		{
			get
			{
				return Resources.ResourceManager.GetString("str_hdd_access", Resources.resourceCulture);
			}
		}

		internal static string str_how_to_scan
		{
			get
			{
				return Resources.ResourceManager.GetString("str_how_to_scan", Resources.resourceCulture);
			}
		}

		internal static string str_howToSearch
		{
			get
			{
				return Resources.ResourceManager.GetString("str_howToSearch", Resources.resourceCulture);
			}
		}

		internal static string str_integrity_scans
		{
			get
			{
				return Resources.ResourceManager.GetString("str_integrity_scans", Resources.resourceCulture);
			}
		}

		internal static string str_integrityDate
		{
			get
			{
				return Resources.ResourceManager.GetString("str_integrityDate", Resources.resourceCulture);
			}
		}

		internal static string str_integrityMatched
		{
			get
			{
				return Resources.ResourceManager.GetString("str_integrityMatched", Resources.resourceCulture);
			}
		}

		internal static string str_integrityMismatched
		{
			get
			{
				return Resources.ResourceManager.GetString("str_integrityMismatched", Resources.resourceCulture);
			}
		}

		internal static string str_integrityScan
		{
			get
			{
				return Resources.ResourceManager.GetString("str_integrityScan", Resources.resourceCulture);
			}
		}

		internal static string str_integrityStamp
		{
			get
			{
				return Resources.ResourceManager.GetString("str_integrityStamp", Resources.resourceCulture);
			}
		}

		internal static string str_invalid_registration
		{
			get
			{
				return Resources.ResourceManager.GetString("str_invalid_registration", Resources.resourceCulture);
			}
		}

		internal static string str_lastDate
		{
			get
			{
				return Resources.ResourceManager.GetString("str_lastDate", Resources.resourceCulture);
			}
		}

		internal static string str_lastFile
		{
			get
			{
				return Resources.ResourceManager.GetString("str_lastFile", Resources.resourceCulture);
			}
		}

		internal static string str_lastScanDate
		{
			get
			{
				return Resources.ResourceManager.GetString("str_lastScanDate", Resources.resourceCulture);
			}
		}

		internal static string str_legalInfo
		{
			get
			{
				return Resources.ResourceManager.GetString("str_legalInfo", Resources.resourceCulture);
			}
		}

		internal static string str_licensed_to
		{
			get
			{
				return Resources.ResourceManager.GetString("str_licensed_to", Resources.resourceCulture);
			}
		}

		internal static string str_limit_cpu
		{
			get
			{
				return Resources.ResourceManager.GetString("str_limit_cpu", Resources.resourceCulture);
			}
		}

		internal static string str_logs_saved
		{
			get
			{
				return Resources.ResourceManager.GetString("str_logs_saved", Resources.resourceCulture);
			}
		}

		internal static string str_lowest
		{
			get
			{
				return Resources.ResourceManager.GetString("str_lowest", Resources.resourceCulture);
			}
		}

		internal static string str_manual
		{
			get
			{
				return Resources.ResourceManager.GetString("str_manual", Resources.resourceCulture);
			}
		}

		internal static string str_manually_when_clicked
		{
			get
			{
				return Resources.ResourceManager.GetString("str_manually_when_clicked", Resources.resourceCulture);
			}
		}

		internal static string str_milliseconds_after
		{
			get
			{
				return Resources.ResourceManager.GetString("str_milliseconds_after", Resources.resourceCulture);
			}
		}

		internal static string str_more
		{
			get
			{
				return Resources.ResourceManager.GetString("str_more", Resources.resourceCulture);
			}
		}

		internal static string str_newHash
		{
			get
			{
				return Resources.ResourceManager.GetString("str_newHash", Resources.resourceCulture);
			}
		}

		internal static string str_next
		{
			get
			{
				return Resources.ResourceManager.GetString("str_next", Resources.resourceCulture);
			}
		}

		internal static string str_no
		{
			get
			{
				return Resources.ResourceManager.GetString("str_no", Resources.resourceCulture);
			}
		}

		internal static string str_noHashFoundOnFile
		{
			get
			{
				return Resources.ResourceManager.GetString("str_noHashFoundOnFile", Resources.resourceCulture);
			}
		}

		internal static string str_none
		{
			get
			{
				return Resources.ResourceManager.GetString("str_none", Resources.resourceCulture);
			}
		}

		internal static string str_normal
		{
			get
			{
				return Resources.ResourceManager.GetString("str_normal", Resources.resourceCulture);
			}
		}

		internal static string str_now_scanning
		{
			get
			{
				return Resources.ResourceManager.GetString("str_now_scanning", Resources.resourceCulture);
			}
		}

		internal static string str_ok
		{
			get
			{
				return Resources.ResourceManager.GetString("str_ok", Resources.resourceCulture);
			}
		}

		internal static string str_orderid
		{
			get
			{
				return Resources.ResourceManager.GetString("str_orderid", Resources.resourceCulture);
			}
		}

		internal static string str_pass
		{
			get
			{
				return Resources.ResourceManager.GetString("str_pass", Resources.resourceCulture);
			}
		}

		internal static string str_pause_operation
		{
			get
			{
				return Resources.ResourceManager.GetString("str_pause_operation", Resources.resourceCulture);
			}
		}

		internal static string str_paused
		{
			get
			{
				return Resources.ResourceManager.GetString("str_paused", Resources.resourceCulture);
			}
		}

		internal static string str_productName
		{
			get
			{
				return Resources.ResourceManager.GetString("str_productName", Resources.resourceCulture);
			}
		}

		internal static string str_purchase_now
		{
			get
			{
				return Resources.ResourceManager.GetString("str_purchase_now", Resources.resourceCulture);
			}
		}

		internal static string str_purchaseLicense
		{
			get
			{
				return Resources.ResourceManager.GetString("str_purchaseLicense", Resources.resourceCulture);
			}
		}

		internal static string str_queued
		{
			get
			{
				return Resources.ResourceManager.GetString("str_queued", Resources.resourceCulture);
			}
		}

		internal static string str_queuedFiles
		{
			get
			{
				return Resources.ResourceManager.GetString("str_queuedFiles", Resources.resourceCulture);
			}
		}

		internal static string str_queuedScans
		{
			get
			{
				return Resources.ResourceManager.GetString("str_queuedScans", Resources.resourceCulture);
			}
		}

		internal static string str_real_time
		{
			get
			{
				return Resources.ResourceManager.GetString("str_real_time", Resources.resourceCulture);
			}
		}

		internal static string str_real_time_automatically
		{
			get
			{
				return Resources.ResourceManager.GetString("str_real_time_automatically", Resources.resourceCulture);
			}
		}

		internal static string str_register
		{
			get
			{
				return Resources.ResourceManager.GetString("str_register", Resources.resourceCulture);
			}
		}

		internal static string str_registration_complete
		{
			get
			{
				return Resources.ResourceManager.GetString("str_registration_complete", Resources.resourceCulture);
			}
		}

		internal static string str_registration_info
		{
			get
			{
				return Resources.ResourceManager.GetString("str_registration_info", Resources.resourceCulture);
			}
		}

		internal static string str_remove
		{
			get
			{
				return Resources.ResourceManager.GetString("str_remove", Resources.resourceCulture);
			}
		}

		internal static string str_rescan
		{
			get
			{
				return Resources.ResourceManager.GetString("str_rescan", Resources.resourceCulture);
			}
		}

		internal static string str_resource_usage
		{
			get
			{
				return Resources.ResourceManager.GetString("str_resource_usage", Resources.resourceCulture);
			}
		}

		internal static string str_result
		{
			get
			{
				return Resources.ResourceManager.GetString("str_result", Resources.resourceCulture);
			}
		}

		internal static string str_resume_operation
		{
			get
			{
				return Resources.ResourceManager.GetString("str_resume_operation", Resources.resourceCulture);
			}
		}

		internal static string str_run_integrity_scan
		{
			get
			{
				return Resources.ResourceManager.GetString("str_run_integrity_scan", Resources.resourceCulture);
			}
		}

		internal static string str_scan_already_active
		{
			get
			{
				return Resources.ResourceManager.GetString("str_scan_already_active", Resources.resourceCulture);
			}
		}

		internal static string str_scanAllFiles
		{
			get
			{
				return Resources.ResourceManager.GetString("str_scanAllFiles", Resources.resourceCulture);
			}
		}

		internal static string str_scanLaunched
		{
			get
			{
				return Resources.ResourceManager.GetString("str_scanLaunched", Resources.resourceCulture);
			}
		}

		internal static string str_scanSingleFile
		{
			get
			{
				return Resources.ResourceManager.GetString("str_scanSingleFile", Resources.resourceCulture);
			}
		}

		internal static string str_scanSingleFolder
		{
			get
			{
				return Resources.ResourceManager.GetString("str_scanSingleFolder", Resources.resourceCulture);
			}
		}

		internal static string str_schedule_file_watching
		{
			get
			{
				return Resources.ResourceManager.GetString("str_schedule_file_watching", Resources.resourceCulture);
			}
		}

		internal static string str_scheduled
		{
			get
			{
				return Resources.ResourceManager.GetString("str_scheduled", Resources.resourceCulture);
			}
		}

		internal static string str_search
		{
			get
			{
				return Resources.ResourceManager.GetString("str_search", Resources.resourceCulture);
			}
		}

		internal static string str_searchDate
		{
			get
			{
				return Resources.ResourceManager.GetString("str_searchDate", Resources.resourceCulture);
			}
		}

		internal static string str_searchFilename
		{
			get
			{
				return Resources.ResourceManager.GetString("str_searchFilename", Resources.resourceCulture);
			}
		}

		internal static string str_searchTree
		{
			get
			{
				return Resources.ResourceManager.GetString("str_searchTree", Resources.resourceCulture);
			}
		}

		internal static string str_select_and_retry
		{
			get
			{
				return Resources.ResourceManager.GetString("str_select_and_retry", Resources.resourceCulture);
			}
		}

		internal static string str_set_exclude_title
		{
			get
			{
				return Resources.ResourceManager.GetString("str_set_exclude_title", Resources.resourceCulture);
			}
		}

		internal static string str_set_excludes
		{
			get
			{
				return Resources.ResourceManager.GetString("str_set_excludes", Resources.resourceCulture);
			}
		}

		internal static string str_sha1
		{
			get
			{
				return Resources.ResourceManager.GetString("str_sha1", Resources.resourceCulture);
			}
		}

		internal static string str_shareDescription
		{
			get
			{
				return Resources.ResourceManager.GetString("str_shareDescription", Resources.resourceCulture);
			}
		}

		internal static string str_shareName
		{
			get
			{
				return Resources.ResourceManager.GetString("str_shareName", Resources.resourceCulture);
			}
		}

		internal static string str_shareStatus
		{
			get
			{
				return Resources.ResourceManager.GetString("str_shareStatus", Resources.resourceCulture);
			}
		}

		internal static string str_sleep
		{
			get
			{
				return Resources.ResourceManager.GetString("str_sleep", Resources.resourceCulture);
			}
		}

		internal static string str_status
		{
			get
			{
				return Resources.ResourceManager.GetString("str_status", Resources.resourceCulture);
			}
		}

		internal static string str_success
		{
			get
			{
				return Resources.ResourceManager.GetString("str_success", Resources.resourceCulture);
			}
		}

		internal static string str_thanks_registered
		{
			get
			{
				return Resources.ResourceManager.GetString("str_thanks_registered", Resources.resourceCulture);
			}
		}

		internal static string str_thread_priority
		{
			get
			{
				return Resources.ResourceManager.GetString("str_thread_priority", Resources.resourceCulture);
			}
		}

		internal static string str_total
		{
			get
			{
				return Resources.ResourceManager.GetString("str_total", Resources.resourceCulture);
			}
		}

		internal static string str_trial_mode
		{
			get
			{
				return Resources.ResourceManager.GetString("str_trial_mode", Resources.resourceCulture);
			}
		}

		internal static string str_trial_user
		{
			get
			{
				return Resources.ResourceManager.GetString("str_trial_user", Resources.resourceCulture);
			}
		}

		internal static string str_unable_to_auth
		{
			get
			{
				return Resources.ResourceManager.GetString("str_unable_to_auth", Resources.resourceCulture);
			}
		}

		internal static string str_unconfigured
		{
			get
			{
				return Resources.ResourceManager.GetString("str_unconfigured", Resources.resourceCulture);
			}
		}

		internal static string str_up_to_date
		{
			get
			{
				return Resources.ResourceManager.GetString("str_up_to_date", Resources.resourceCulture);
			}
		}

		internal static string str_update
		{
			get
			{
				return Resources.ResourceManager.GetString("str_update", Resources.resourceCulture);
			}
		}

		internal static string str_update_check_failed
		{
			get
			{
				return Resources.ResourceManager.GetString("str_update_check_failed", Resources.resourceCulture);
			}
		}

		internal static string str_upgrade_available
		{
			get
			{
				return Resources.ResourceManager.GetString("str_upgrade_available", Resources.resourceCulture);
			}
		}

		internal static string str_verify_integrity_of_file
		{
			get
			{
				return Resources.ResourceManager.GetString("str_verify_integrity_of_file", Resources.resourceCulture);
			}
		}

		internal static string str_version
		{
			get
			{
				return Resources.ResourceManager.GetString("str_version", Resources.resourceCulture);
			}
		}

		internal static string str_viewIntegrityLogs
		{
			get
			{
				return Resources.ResourceManager.GetString("str_viewIntegrityLogs", Resources.resourceCulture);
			}
		}

		internal static string str_viewProcessedFiles
		{
			get
			{
				return Resources.ResourceManager.GetString("str_viewProcessedFiles", Resources.resourceCulture);
			}
		}

		internal static string str_viewProcessedLogs
		{
			get
			{
				return Resources.ResourceManager.GetString("str_viewProcessedLogs", Resources.resourceCulture);
			}
		}

		internal static string str_warning
		{
			get
			{
				return Resources.ResourceManager.GetString("str_warning", Resources.resourceCulture);
			}
		}

		internal static string str_whatTypeOfScan
		{
			get
			{
				return Resources.ResourceManager.GetString("str_whatTypeOfScan", Resources.resourceCulture);
			}
		}

		internal static string str_yes
		{
			get
			{
				return Resources.ResourceManager.GetString("str_yes", Resources.resourceCulture);
			}
		}

		internal static string str_yourHash
		{
			get
			{
				return Resources.ResourceManager.GetString("str_yourHash", Resources.resourceCulture);
			}
		}
	}
}
