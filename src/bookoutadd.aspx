<%@ Page Language="C#" Inherits="TeachBookManager.bookoutadd" %>
<!-- #include file="header.inc" -->
<h2>《<%: bookstore.bookname %>》出库</h2>
<form method="post">
<p>数量：<input type="number" name="counts" /></p>
<p>出库日期：<input type="date" name="datetime" /></p>
<p>学生：<input name="student" /></p>
<p>班级：<input name="class" /></p>
<p>签收人：<input name="signer" /></p>
<p>备注：<input name="note" /></p>
<p><input type="submit" value="保存" /></p>
</form>
</body></html>
