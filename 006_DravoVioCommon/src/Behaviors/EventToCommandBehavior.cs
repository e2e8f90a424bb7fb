/*
 * Turns a named event of a view into a call to an ICommand. On attach it looks up the event by
 * name on the view's runtime type and builds a handler delegate of that event's own type that
 * points at OnEvent. It also copies the view's BindingContext and keeps it in step, so a Command
 * binding resolves against the view's context. EventName must be set before attaching.
 */
using System;
using System.Reflection;
using System.Windows.Input;
using Xamarin.Forms;

namespace DravoVio.Common.Behaviors
{
    /// <summary>
    /// Runs Command, with the event's arguments as its parameter, whenever the attached view
    /// raises the event named EventName. Command binds against the view's BindingContext.
    /// </summary>
    public class EventToCommandBehavior : Behavior<View>
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EventToCommandBehavior));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public string EventName { get; set; }

        private View associatedObject;
        private EventInfo eventInfo;
        private Delegate handler;

        protected override void OnAttachedTo(View bindable)
        {
            base.OnAttachedTo(bindable);
            associatedObject = bindable;
            // Copies the view's context so a Command binding can resolve, and the handler
            // registered next keeps it current when the view's context changes.
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnBindingContextChanged;
            eventInfo = bindable.GetType().GetRuntimeEvent(EventName);
            if (eventInfo == null)
            {
                // An unknown event name fails at attach time, not silently when the event would
                // fire.
                throw new ArgumentException($"{nameof(EventToCommandBehavior)}: no event named {EventName}");
            }
            MethodInfo method = typeof(EventToCommandBehavior).GetTypeInfo().GetDeclaredMethod(nameof(OnEvent));
            // Binds OnEvent to the event's exact handler type. Its object parameters can take any
            // reference-type sender and event arguments.
            handler = method.CreateDelegate(eventInfo.EventHandlerType, this);
            eventInfo.AddEventHandler(bindable, handler);
        }

        protected override void OnDetachingFrom(View bindable)
        {
            if (eventInfo != null && handler != null)
            {
                // Uses the same stored delegate instance so the removal matches the one added in
                // OnAttachedTo.
                eventInfo.RemoveEventHandler(bindable, handler);
            }
            bindable.BindingContextChanged -= OnBindingContextChanged;
            associatedObject = null;
            base.OnDetachingFrom(bindable);
        }

        private void OnBindingContextChanged(object sender, EventArgs e)
        {
            BindingContext = associatedObject.BindingContext;
        }

        private void OnEvent(object sender, object eventArgs)
        {
            // CanExecute is passed the same event arguments that Execute later receives.
            if (Command != null && Command.CanExecute(eventArgs))
            {
                Command.Execute(eventArgs);
            }
        }
    }
}
