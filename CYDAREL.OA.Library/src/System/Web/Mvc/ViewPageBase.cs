/*
 * Provides WebForms view page bases, plain and typed, that append an already-past Expires header
 * and a UTF-8 HTML Content-Type once the page finishes loading. These are the same headers
 * ControllerBase adds before results.
 */
using System;
using System.Web.UI;
using System.Web.Mvc;
namespace System.Web.Mvc
{
    public class ViewPageBase : ViewPage
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // The handler is attached after base.OnInit, so it runs at LoadComplete, once page
            // loading has finished.
            this.LoadComplete += new EventHandler(Page_OnLoadComplete);
        }

        private void Page_OnLoadComplete(System.Object sender, System.EventArgs e)
        {
            Response.AppendHeader("Expires", "Mon, 26 Jul 2000 05:00:00 GMT");
            Response.AppendHeader("Content-Type", "text/html; charset=utf-8");
        }
    }

    public class ViewPageBase<T> : ViewPage<T>
    {
        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Same hook as the non-generic class, for strongly typed views.
            this.LoadComplete += new EventHandler(Page_OnLoadComplete);
        }

        private void Page_OnLoadComplete(System.Object sender, System.EventArgs e)
        {
            Response.AppendHeader("Expires", "Mon, 26 Jul 2000 05:00:00 GMT");
            Response.AppendHeader("Content-Type", "text/html; charset=utf-8");
        }
    }
}
