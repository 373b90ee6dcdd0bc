/*
 * Broadcasts short-lived administrator messages to every user. Events live in an application-wide
 * list under "systemEvent", shared by all sessions. AddSystemEvent appends one that expires after
 * ten minutes. GetSystemEvents first removes expired entries, then returns only the events this
 * session has not yet received, and records their ids in session state so each event is delivered
 * once per session.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

using bravator.Helpers;
using bravator.Models;
using System.Data.Linq.Mapping;

namespace bravator.Controllers
{
    class SystemEvent
    {
        /// <summary>
        /// Creation ticks serve as the event's identity for per-session tracking, and ends defaults
        /// to the creation time unless it is set.
        /// </summary>
        public long id = DateTime.UtcNow.Ticks;
        public string title;
        public string message;
        public DateTime ends = DateTime.UtcNow;
    }
    
    [Table( Name = "Events" )]
    public class EventController : ControllerBase
    {
        private List<SystemEvent> getEvents()
        {
            return HttpContext.Application["systemEvent"] as List<SystemEvent>;
        }

        private void  purgeOldEvents()
        {
            var events = getEvents();

            if( events == null )
            {
                return;
            }

            for(int i=0;i<events.Count;i++)
            {
                var evt = events[i];
                if ( evt.ends.Subtract( DateTime.UtcNow ).TotalSeconds < 0 )
                {
                    events.RemoveAt( i );
                    // Stepping the index back after RemoveAt keeps the element that shifted into
                    // this slot from being skipped.
                    i--;
                }
            }
        }

        [HttpPost]
        [AllowedModes( ModuleType.ALL )]
        public JsonResult GetSystemEvents()
        {
            purgeOldEvents();

            var events = getEvents();

            if( events == null )
            {
                return Json( new { count = 0 } );
            }

            // The copy lets already-viewed events be removed without changing the shared
            // application list.
            var allEvents = new List<SystemEvent>( events );

            var viewedEvents = Session["viewedSystemEvents"] as List<long>;

            if( viewedEvents != null )
            {
                foreach( var vid in viewedEvents )
                {
                    var evt = allEvents.Where( w => w.id == vid ).FirstOrDefault();
                    if( evt != null )
                    {
                        allEvents.Remove( evt );
                    }

                }
            }

            // The new viewed list holds the ids being returned now plus all earlier ones. For
            // example, viewed {A} with live {A, B} returns B and stores {B, A}.
            var newViewedEvents = new List<long>();

            foreach( var eventInShowList in allEvents )
            {
                newViewedEvents.Add( eventInShowList.id );
            }

            if(viewedEvents != null)
            foreach( var vevent in viewedEvents )
            {
                newViewedEvents.Add( vevent );
            }

            if( viewedEvents == null )
            {
                Session.Add( "viewedSystemEvents", newViewedEvents );
            }
            else
            {
                Session["viewedSystemEvents"] = newViewedEvents;

            }
            return Json( new { count = allEvents.Count, events = allEvents } );
        }

        [HttpPost]
        public void AddSystemEvent( string message )
        {
            if( NorbetraUser.CurrentUser != null )
            {
                Logger.Log( Logger.Severity.Informational
                        , Logger.LogType.Conditional
                        , null
                        , null
                        , string.Format( L.__("INITIATED_SYSTEM_WIDE_BROADCAST_MSG"), NorbetraUser.CurrentUser.cUsername, message ) );
            }

            // The broadcast attempt is logged first, and a request without a current user adds no
            // event.
            if( NorbetraUser.CurrentUser == null )
            {
                return;
            }

            var test = new SystemEvent()
            {
                title = L.__("ADMINISTRATION_EVENT_TITLE"),
                message = L.__("FROM") + " : " + HttpUtility.HtmlEncode( NorbetraUser.CurrentUser.cUsername ) + "<br /> <br />" + HttpUtility.HtmlEncode( message ),
                ends = DateTime.UtcNow.AddMinutes( 10 )
            };

            // The shared list is created on the first broadcast and appended to afterwards.
            if( HttpContext.Application.AllKeys.Contains( "systemEvent" ) )
            {
                ( HttpContext.Application["systemEvent"] as List<SystemEvent> ).Add( test );
            }
            else
            {
                HttpContext.Application.Add( "systemEvent", new List<SystemEvent>() { test } );
            }
        }

    }
}
