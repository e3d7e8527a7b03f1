// Stand-in for Android's Activity: there is no UI thread, so runOnUiThread runs the task at once.
package android.app;

import android.content.Context;
import android.content.Intent;
import android.os.Bundle;

public class Activity extends Context {
  private Intent intent;

  protected void onCreate(Bundle savedInstanceState) {
  }

  /** How the system creates a started activity. */
  public final void performCreate(Bundle savedInstanceState) {
    onCreate(savedInstanceState);
  }

  public Intent getIntent() {
    return intent;
  }

  public void setIntent(Intent intent) {
    this.intent = intent;
  }

  public final void runOnUiThread(Runnable action) {
    action.run();
  }

  /** No window to close. */
  public void finish() {
  }
}
