/*
 * One popup shows at a time while requests wait in a list. OpenNext moves the front request into
 * openPopups before running its callback, so the callback fills in a state that is already listed.
 * CloseRecursive empties the open list, can drop the waiting requests, and then opens the next
 * request.
 */
using System.Collections.Generic;

public class PopupManager
{
	public delegate void PopupOpened(State state);

	public static PopupManager Instance = new PopupManager();

	// The open popups, top last.
	public List<State> openPopups = new List<State>();
	List<PopupRequest> _requests = new List<PopupRequest>();

	public void RequestFirstPopup<T>(PopupOpened callback) where T : State, new()
	{
		// The newest request goes to the front. For example, with one shop popup open and a second
		// shop request waiting, a feedback request goes ahead of that second request and opens
		// first.
		_requests.Insert(0, new PopupRequest(new T(), callback));
		OpenNext();
	}

	public void CloseRecursive(bool clearRequests)
	{
		openPopups.Clear();
		if (clearRequests)
		{
			_requests.Clear();
		}

		OpenNext();
	}

	void OpenNext()
	{
		if (openPopups.Count == 0 && _requests.Count > 0)
		{
			PopupRequest request = _requests[0];
			_requests.RemoveAt(0);
			openPopups.Add(request.requestedState);
			request.callback(request.requestedState);
		}
	}
}
