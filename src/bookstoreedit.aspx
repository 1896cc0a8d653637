<%@ Page Language="C#" Inherits="TeachBookManager.bookstoreedit" %>
<!-- #include file="header.inc" -->
<h2>编辑教材</h2>
<form method="post">
<p>书名：<input name="bookname" value="<%: bookstore.bookname %>" /></p>
<p>分类：<input type="number" name="sortid" value="<%= bookstore.sortid %>" /></p>
<p>数量：<input type="number" name="counts" value="<%= bookstore.counts %>" /></p>
<p>入库日期：<input type="date" name="datetime" value="<%= bookstore.datetime.ToString("yyyy-MM-dd") %>" /></p>
<p>签收人：<input name="signer" value="<%: bookstore.signer %>" /></p>
<p>送书人：<input name="sender" value="<%: bookstore.sender %>" /></p>
<p>版权：<input name="copyright" value="<%: bookstore.copyright %>" /></p>
<p>备注：<input name="note" value="<%: bookstore.note %>" /></p>
<p><input type="submit" value="保存" /></p>
</form>
</body></html>
