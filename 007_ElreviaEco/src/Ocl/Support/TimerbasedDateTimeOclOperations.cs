using System;
using System.Collections;
using System.Windows.Forms;
using Elrevia.Eco.ObjectRepresentation;
using Elrevia.Eco.Subscription;
using Elrevia.Eco.Services;

namespace Elrevia.Eco.Ocl.Support 
{
	public class TimerbasedDateTimeOclOperations
	{
		abstract class AbstractTimerbasedOperation : OclOperationBase
		{
			/// <summary>
			/// Values[1] is the TimeSpan parameter declared in Init; after it elapses the owning
			/// expression is told to resubscribe and so re-evaluates.
			/// </summary>
			protected void Subscribe(IOclOperationParameters oclParameters)
			{
				TimeSpan interval = Support.GetAsTimeSpan(oclParameters.Values[1]);
				TimerbasedDateTimeOclOperations.TimerSubscriber.GetInstance().Subscribe(oclParameters.SubscriberBlock.ResubscribeSubscriber, interval);
			}

			protected void Init(string name, IOclType returnType)
			{
				// The operations take a DateTime and a TimeSpan argument, in that order.
				IOclType[] parameters = new IOclType[2];
				parameters[0] = Support.DateTimeType;
				parameters[1] = Support.TimeSpanType;
				this.InternalInit(name, parameters, returnType);
				// Marks the operation as called on the type rather than on an instance.
				this.IsTypeOperation = true;
			}
		}

		class DateTimeNowWithSubscription : AbstractTimerbasedOperation
		{
			public override void Evaluate(IOclOperationParameters oclParameters)
			{
				oclParameters.Result.SetOwnedElement(Support.CreateNewConstant(this.ResultType, DateTime.Now));
				// The result is set first and then a refresh is scheduled. With a one-second
				// interval the value is recomputed about once a second, each evaluation scheduling
				// the next.
				Subscribe(oclParameters);
			}

			protected override void Init()
			{
				Init("now", Support.DateTimeType);
			}
		}

		class DateTimeDateWithSubscription : AbstractTimerbasedOperation
		{
			public override void Evaluate(IOclOperationParameters oclParameters)
			{
				oclParameters.Result.SetOwnedElement(Support.CreateNewConstant(this.ResultType, DateTime.Now.Date));
				Subscribe(oclParameters);
			}

			protected override void Init()
			{
				Init("date", Support.DateTimeType);
			}
		}

		class DateTimeTimeWithSubscription : AbstractTimerbasedOperation
		{
			public override void Evaluate(IOclOperationParameters oclParameters)
			{
				oclParameters.Result.SetOwnedElement(Support.CreateNewConstant(this.ResultType, DateTime.Now.TimeOfDay));
				Subscribe(oclParameters);
			}

			protected override void Init()
			{
				Init("time", Support.TimeSpanType);
			}
		}

		public static void InstallOperations(IEcoServiceProvider serviceProvider)
		{
			if (serviceProvider == null)
			{
				throw new ArgumentNullException("serviceProvider");
			}
			// Installed for both the OCL and the action language services, with separate operation
			// instances for each.
			InstallOperations((ITypeService)serviceProvider.GetEcoService(typeof(IOclService)));
			InstallOperations((ITypeService)serviceProvider.GetEcoService(typeof(IActionLanguageService)));
		}

		private static void InstallOperations(ITypeService typeService)
		{
			if (typeService == null)
			{
				throw new ArgumentNullException("typeService");
			}
			typeService.InstallOperation(new TimerbasedDateTimeOclOperations.DateTimeNowWithSubscription());
			typeService.InstallOperation(new TimerbasedDateTimeOclOperations.DateTimeDateWithSubscription());
			typeService.InstallOperation(new TimerbasedDateTimeOclOperations.DateTimeTimeWithSubscription());
		}

		#region Timer -based subscriber
		public class TimerSubscriber
		{
			private static TimerSubscriber instance = new TimerSubscriber();
			private readonly ArrayList subscriberList = new ArrayList();
			/// <summary>
			/// A Windows Forms timer ticks on the UI message loop, so subscribers are notified on
			/// that thread.
			/// </summary>
			private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			private SubscriberRec nextSubscription = null;

			public static TimerSubscriber GetInstance() 
			{
				return instance;
			}

			public TimerSubscriber()
			{
				timer.Tick += new EventHandler(OnTimer);
			}

			private void OnTimer(object source, EventArgs e)
			{
				// Used as a one-shot timer; AdjustTimer re-arms it for the next due entry.
				timer.Enabled = false;
				// Entries due within the next 200 ms fire now. An entry due in 150 ms fires on
				// this tick rather than getting a tiny interval of its own.
				TriggerExpiredSubscriptions(DateTime.Now.AddMilliseconds(200));
			}

			private void TriggerExpiredSubscriptions(DateTime triggerTime) 
			{
				// Sorting by trigger time puts the earliest entry at index 0.
				subscriberList.Sort();
				while (subscriberList.Count > 0 && ((SubscriberRec)subscriberList[0]).triggerTime < triggerTime) 
				{
					ISubscriber subscriber = ((SubscriberRec)subscriberList[0]).subscriber;
					// Dead subscribers are dropped without notification.
					if (subscriber.IsAlive()) 
					{
						subscriber.Receive(this, new EventArgs());
					}
					subscriberList.RemoveAt(0);
				}
				// Cleared so that AdjustTimer accepts the new head as the pending entry.
				nextSubscription = null;
				if (subscriberList.Count > 0)
				{
					AdjustTimer((SubscriberRec)subscriberList[0]);
				}
			}
	
			private void AddSubscription(SubscriberRec rec) 
			{
				subscriberList.Add(rec);
			}
	
			private void AdjustTimer(SubscriberRec rec)
			{
				// Re-arms only when the new entry is due earlier than the one already pending.
				if (nextSubscription == null || (nextSubscription.triggerTime > rec.triggerTime))
				{
					timer.Enabled = false;
					this.nextSubscription = rec;
					DateTime now = DateTime.Now;
					DateTime triggerTime = now.AddMilliseconds(200);
					if (rec.triggerTime < triggerTime)
					{
						TriggerExpiredSubscriptions(triggerTime);
					}
					else
					{
						// At least 200 ms here, so the interval is always positive. An entry due
						// 1500 ms from now gives Interval 1500.
						timer.Interval = System.Convert.ToInt32(rec.triggerTime.Subtract(now).TotalMilliseconds);
						timer.Enabled = true;
					}
				}
			}
	
			public void Subscribe(ISubscriber subscriber, TimeSpan interval) 
			{
				// An expression evaluated without subscribing has nobody to tell.
				if (subscriber == null) return;
				SubscriberRec rec = new SubscriberRec(subscriber, DateTime.Now + interval);
				AddSubscription(rec);
				AdjustTimer(rec);
			}
	
			private class SubscriberRec : IComparable
			{
				public ISubscriber subscriber;
				public DateTime triggerTime;
				public SubscriberRec(ISubscriber subscriber, DateTime triggerTime) 
				{
					this.subscriber = subscriber;
					this.triggerTime = triggerTime;
				}
				/// <summary>
				/// Orders entries by trigger time, earliest first, for the sort in
				/// TriggerExpiredSubscriptions.
				/// </summary>
				int IComparable.CompareTo(object obj) 
				{
					return DateTime.Compare(this.triggerTime, ((SubscriberRec)obj).triggerTime);
				}
			}
		}
		#endregion
	}
}
