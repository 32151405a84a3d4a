/*
 * Adds category filtering to a search page by passing the choices through the query string. When
 * Find is clicked, the click handler reads the checked boxes through GetSelectedCategories and
 * redirects to the output page with the search terms, the search type and a comma-separated list
 * of category indexes. On the next non-postback request, Page_Load finds those parameters and
 * hands the list to SetFilterByCategory. That method re-checks the matching boxes and gives the
 * output control a comma-separated list of category folder URLs to limit results to. The checkbox
 * list must hold at least five items, indexed 0 to 4.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace UltimateSearchVB
{
	public class FilterResults : System.Web.UI.Page
	{
		private System.Web.UI.WebControls.CheckBoxList _cblCategory;
		private Karamasoft.WebControls.UltimateSearch.UltimateSearchInput _UltimateSearchInput1;
		private Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput _UltimateSearchOutput1;
		private object designerPlaceholderDeclaration;

		public FilterResults()
		{
			Page.Init += new System.EventHandler(Page_Init);
			Page.Load += new System.EventHandler(Page_Load);
		}

		#region Web Form Designer generated code
		[System.Diagnostics.DebuggerStepThrough()]
	private void InitializeComponent()
	{	
	}

		protected virtual Karamasoft.WebControls.UltimateSearch.UltimateSearchInput UltimateSearchInput1
		{
			get
			{
				return _UltimateSearchInput1;
			}
			// The setter locks on the page instance through MethodImplOptions.Synchronized. It
			// detaches the click handler from any previous control before storing the new one,
			// then attaches it to the new one, so a replaced control keeps no stale handler and
			// the handler is never subscribed twice.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set
			{
				if (_UltimateSearchInput1 != null)
				{
                    _UltimateSearchInput1.Click -= new System.EventHandler(UltimateSearchInput1_Click);
				}
				_UltimateSearchInput1 = value;
				if (_UltimateSearchInput1 != null)
				{
                    _UltimateSearchInput1.Click += new System.EventHandler(UltimateSearchInput1_Click);
				}
			}
		}

		protected virtual System.Web.UI.WebControls.CheckBoxList cblCategory
		{
			get
			{
				return _cblCategory;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set
			{
				if (_cblCategory != null)
				{
				}
				_cblCategory = value;
				if (_cblCategory != null)
				{
				}
			}
		}

		protected virtual Karamasoft.WebControls.UltimateSearch.UltimateSearchOutput UltimateSearchOutput1
		{
			get
			{
				return _UltimateSearchOutput1;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] set
			{
				if (_UltimateSearchOutput1 != null)
				{
				}
				_UltimateSearchOutput1 = value;
				if (_UltimateSearchOutput1 != null)
				{
				}
			}
		}
		#endregion
		#region Page Events

		private void Page_Init(object sender, System.EventArgs e)
		{
			InitializeComponent();
		}
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Filter search results by category when user clicks on a hyperlink from a document categories
			if (!Page.IsPostBack)
			{
                // This runs only on the initial request, so on postbacks the checkbox list keeps
                // the user's own choices. The filter is applied only when both usterms and uscat
                // are present, which matches the URL the click handler builds.
                string term = Page.Request.QueryString["usterms"];
                if (term != null)
                {
                    string category = Page.Request.QueryString["uscat"];
                    if (category != null)
                    {
                        SetFilterByCategory(category);
                    }
                }
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Clears the first five items, then checks each index named in the list and appends that
		/// category's folder URL plus a comma. For "1,3", items 1 and 3 end up checked and the
		/// filter becomes the second and fourth folder URLs joined by a comma. Values other than
		/// "0" to "4" are skipped, and a repeated index appends its URL again.
		/// </summary>
		private void SetFilterByCategory(string category)
		{
			cblCategory.Items[0].Selected = false;
			cblCategory.Items[1].Selected = false;
			cblCategory.Items[2].Selected = false;
			cblCategory.Items[3].Selected = false;
			cblCategory.Items[4].Selected = false;

			string[] categoryArray = category.Split(',');
            string filterReportUrl = "";
			foreach(string myCategory in categoryArray)
			{
				switch(myCategory)
				{
					case "0":
						cblCategory.Items[0].Selected = true;
                        filterReportUrl += "http://localhost/Bellevia/ASP.NET1.1/UltimateSearch/v3.6/Demos/VB/Samples/Cookbook/Soup,";
						break;
					case "1":
						cblCategory.Items[1].Selected = true;
                        filterReportUrl += "http://localhost/Bellevia/ASP.NET1.1/UltimateSearch/v3.6/Demos/VB/Samples/Cookbook/Salad,";
						break;
					case "2":
						cblCategory.Items[2].Selected = true;
                        filterReportUrl += "http://localhost/Bellevia/ASP.NET1.1/UltimateSearch/v3.6/Demos/VB/Samples/Cookbook/Sauce,";
						break;
					case "3":
						cblCategory.Items[3].Selected = true;
                        filterReportUrl += "http://localhost/Bellevia/ASP.NET1.1/UltimateSearch/v3.6/Demos/VB/Samples/Cookbook/Entree,";
						break;
					case "4":
						cblCategory.Items[4].Selected = true;
                        filterReportUrl += "http://localhost/Bellevia/ASP.NET1.1/UltimateSearch/v3.6/Demos/VB/Samples/Cookbook/Dessert,";
						break;
				}
			}

            // Set the categories to filter search results by
            if (filterReportUrl != "")
            {
                // The trailing comma is cut off here; when no entry matched, the property is left
                // as it was.
                UltimateSearchOutput1.FilterResultsByCategory = filterReportUrl.Substring(0, filterReportUrl.Length - 1);
            }
		}

        /// <summary>
        /// Acts only on non-blank trimmed search text; otherwise the postback completes with no
        /// redirect.
        /// </summary>
        private void UltimateSearchInput1_Click(object sender, EventArgs e)
        {
            // When user click on Find button, add selected categories to output page url
            if (UltimateSearchInput1.SearchTextBox.Text.Trim() != "")
            {
                string param;
                // With no output page set, the redirect goes back to this page's own path;
                // otherwise ResolveUrl turns an application-relative path such as "~/Results.aspx"
                // into a server path.
                string url = UltimateSearchInput1.SearchOutputPage;
                if (url == null)
                {
                    url = Page.Request.Path;
                }
                else
                {
                    url = Page.ResolveUrl(url);
                }

                // The terms are joined with "?" or "&" depending on whether the URL already
                // carries a query, so "Out.aspx?a=1" becomes "Out.aspx?a=1&usterms=soup".
                if (url.IndexOf("?") == -1)
                {
                    url += "?usterms=" + HttpUtility.UrlEncode(UltimateSearchInput1.SearchTextBox.Text.Trim());
                }
                else
                {
                    url += "&usterms=" + HttpUtility.UrlEncode(UltimateSearchInput1.SearchTextBox.Text.Trim());
                }

                // ustype is added only while the search type list is shown, so a hidden list adds
                // no type parameter.
                if (UltimateSearchInput1.SearchTypeList.Visible)
                {
                    url += "&ustype=" + UltimateSearchInput1.SearchTypeList.SelectedValue;
                }

                // Get selected categories from category checkboxlist
                param = GetSelectedCategories();
                if (param != "")
                {
                    url += "&uscat=" + param;
                }
                // Redirect with endResponse true ends the request here, so nothing after this call
                // runs.
                Page.Response.Redirect(url,true);
            }
        }

        /// <summary>
        /// Builds the checked indexes in ascending order, so items 0 and 2 checked give "0,2". It
        /// returns an empty string when none are checked, which the click handler treats as no
        /// uscat parameter.
        /// </summary>
        private string GetSelectedCategories()
        {
            string list = "";
            if (cblCategory.Items[0].Selected)
            {
                list += "0,";
            }
            if (cblCategory.Items[1].Selected)
            {
                list += "1,";
            }
            if (cblCategory.Items[2].Selected)
            {
                list += "2,";
            }
            if (cblCategory.Items[3].Selected)
            {
                list += "3,";
            }
            if (cblCategory.Items[4].Selected)
            {
                list += "4,";
            }

            if (list != "")
            {
                list = list.Substring(0, list.Length - 1);
            }
            return list;
        }
		#endregion		
	}
}
